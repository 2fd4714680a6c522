/// <summary>
/// Exposes behaviac.Agent to Lua scripts through SLua. Each static method here is a native
/// callback: it reads its arguments off the Lua stack at l, calls the matching Agent member, pushes
/// a true status followed by any result, and returns how many values it pushed. Instance wrappers
/// take the Agent from stack slot 1 through checkSelf and read their arguments from slot 2 on,
/// while the _s wrappers for static members start reading at slot 1. Overloaded members are chosen
/// by argument count or by matchType checks tried top to bottom, and a false status plus a message
/// is pushed when none fits. reg publishes every wrapper and property accessor under the type name,
/// with the constructor attached last.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_behaviac_Agent : SLua.LuaObject {
	/// <summary>
	/// Builds a fresh Agent with its parameterless constructor and hands it to Lua. Any arguments
	/// the script passes are not read, so every call yields a default Agent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.Agent o;
			o=new behaviac.Agent();
			// The leading true is the status value every wrapper pushes before its result, so a
			// caller can tell success apart from the false-plus-message outcome of an unmatched
			// overload.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			// The return value is the count of values pushed, here the status and the new object,
			// and Lua uses it to know how many results the call produced.
			return 2;
		}
		catch(System.Exception e) {
			// An exception thrown anywhere in the try block, including inside Agent's constructor,
			// is handed to SLua's error helper, and that helper's return value is passed back as
			// the result count.
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns the agent's integer id. The cast on checkSelf's result throws InvalidCastException
	/// when slot 1 holds an object of another type, and the catch block reports that like any other
	/// failure.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetId(System.IntPtr l) {
		try {
			// Slot 1 is the receiver for a method-style call such as agent:GetId(), so instance
			// wrappers read self there before any argument.
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v=self.GetId();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns GetPriority's Int32 result after the status flag. It follows the same two-value
	/// pattern as GetId.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetPriority(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v=self.GetPriority();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Pushes the string from GetClassTypeName as the second result.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetClassTypeName(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String v=self.GetClassTypeName();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Pushes IsMasked's boolean result after the status flag.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsMasked(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Boolean v=self.IsMasked();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a UInt32 from slot 2 and passes it to SetIdFlag. Like every void wrapper here, it
	/// pushes only the status and returns 1, so Lua receives nothing besides true.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetIdFlag(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.UInt32 a1;
			// checkType converts the Lua value at slot 2 into the out variable's C# type. A value
			// that cannot be converted surfaces as an exception and reaches the catch block.
			checkType(l,2,out a1);
			self.SetIdFlag(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Returns the agent's name string from GetName.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetName(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String v=self.GetName();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads the new name from slot 2 and passes it to SetName, then returns only the status.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetName(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetName(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns the Int32 context id from GetContextId.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetContextId(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v=self.GetContextId();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns IsActive's boolean result.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsActive(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Boolean v=self.IsActive();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a boolean from slot 2 and forwards it to SetActive.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetActive(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetActive(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Pushes the CTagObjectDescriptor returned by GetDescriptor for this agent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetDescriptor(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.Agent.CTagObjectDescriptor v=self.GetDescriptor();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Chooses between the two FindMember overloads by the type of slot 2, testing uint first and
	/// string second. argc comes from lua_gettop and includes self, so agent:FindMember(x) gives
	/// argc 2. Because the first test that passes wins, the order of these checks decides which
	/// overload runs for any value both could accept.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindMember(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(uint))){
				behaviac.Agent self=(behaviac.Agent)checkSelf(l);
				System.UInt32 a1;
				checkType(l,2,out a1);
				// A slot-2 value that matches uint calls the id-based overload. The resulting
				// CMemberBase is pushed as the second value.
				behaviac.CMemberBase v=self.FindMember(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,v);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string))){
				behaviac.Agent self=(behaviac.Agent)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				// A slot-2 value that matches string calls the name-based overload instead.
				behaviac.CMemberBase v=self.FindMember(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,v);
				return 2;
			}
			// Reached when slot 2 fits neither type, for example a table or a missing argument.
			// The call then yields false and a message string, still as two values, so the script
			// sees a failed status rather than a raised error.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Asks whether the variable named in slot 2 is valid for this agent and returns the boolean
	/// answer.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsValidVariable(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean v=self.IsValidVariable(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a boolean from slot 2 and passes it to LogVariables. Only the status comes back.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LogVariables(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.LogVariables(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Takes no arguments beyond self and calls btresetcurrrent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btresetcurrrent(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			self.btresetcurrrent();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a tree name from slot 2 and passes it to btsetcurrent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btsetcurrent(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.btsetcurrent(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a tree name from slot 2 and passes it to btreferencetree.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btreferencetree(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.btreferencetree(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Takes three arguments after self: another Agent at slot 2, a string at slot 3 and a
	/// TriggerMode at slot 4.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int bteventtree(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			behaviac.TriggerMode a3;
			// The enum is read through checkEnum rather than checkType, so the script passes
			// TriggerMode as its numeric value.
			checkEnum(l,4,out a3);
			self.bteventtree(a1,a2,a3);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Passes the string at slot 2 to LogJumpTree.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LogJumpTree(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.LogJumpTree(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Passes the string at slot 2 to LogReturnTree.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LogReturnTree(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.LogReturnTree(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Runs btexec and returns its EBTStatus result.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btexec(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.EBTStatus v=self.btexec();
			SLua.LuaObject.pushValue(l,true);
			// pushEnum takes the status cast to int, so Lua receives a number and scripts compare
			// it against EBTStatus's integer values.
			SLua.LuaObject.pushEnum(l,(int)v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Routes to one of three btload overloads. It tests slot 2 as a State_t first, then as a
	/// string, and only then checks for exactly three stack values, so the two-argument form is
	/// reached only when neither single-argument test has passed.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btload(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(behaviac.Agent.State_t))){
				behaviac.Agent self=(behaviac.Agent)checkSelf(l);
				behaviac.Agent.State_t a1;
				checkType(l,2,out a1);
				// The State_t overload loads from a saved state object. Its boolean result is
				// returned.
				System.Boolean v=self.btload(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,v);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string))){
				behaviac.Agent self=(behaviac.Agent)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				// The string overload loads the tree with this name and returns its boolean
				// result.
				System.Boolean v=self.btload(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,v);
				return 2;
			}
			else if(argc==3){
				behaviac.Agent self=(behaviac.Agent)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				System.Boolean v=self.btload(a1,a2);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,v);
				return 2;
			}
			// Reached when no overload test passes, for example with argc 1 (self alone) or argc
			// 4. The call yields false and the message.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Passes the tree name at slot 2 to btunload.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btunload(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.btunload(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a BehaviorTree object from slot 2 and passes it to bthotreloaded.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int bthotreloaded(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.BehaviorTree a1;
			checkType(l,2,out a1);
			self.bthotreloaded(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Calls btunloadall with no arguments beyond self.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btunloadall(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			self.btunloadall();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Calls btreloadall with no arguments beyond self.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btreloadall(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			self.btreloadall();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a State_t from slot 2, passes it to btsave and returns the boolean it reports.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btsave(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.Agent.State_t a1;
			checkType(l,2,out a1);
			System.Boolean v=self.btsave(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,v);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads an event name from slot 2 and a Dictionary from slot 3, then forwards both to
	/// btonevent. The Dictionary maps UInt32 keys to IInstantiatedVariable values, so the script
	/// must pass an object that checkType can turn into that exact generic type.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int btonevent(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Collections.Generic.Dictionary<System.UInt32,behaviac.IInstantiatedVariable> a2;
			checkType(l,3,out a2);
			self.btonevent(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Passes the event name at slot 2 to FireEvent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FireEvent(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.FireEvent(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Static wrapper with no receiver, so its only argument, a name, sits at slot 1. It pushes
	/// whatever GetAgent returns for that name.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetAgent_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.GetAgent(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads an Agent from slot 1 and a string from slot 2, then returns the result of IsDerived.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsDerived_s(System.IntPtr l) {
		try {
			behaviac.Agent a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=behaviac.Agent.IsDerived(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Sets the static id mask from a UInt32 at slot 1. IdMask_s below reads that mask back.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetIdMask_s(System.IntPtr l) {
		try {
			System.UInt32 a1;
			checkType(l,1,out a1);
			behaviac.Agent.SetIdMask(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Takes no arguments and returns the static IdMask value.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IdMask_s(System.IntPtr l) {
		try {
			var ret=behaviac.Agent.IdMask();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Dispatches purely on argument count. Since this is a static call, argc counts only the
	/// script's own arguments. The generic parameter is fixed to behaviac.Agent in all three
	/// branches.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RegisterInstanceName_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			// With no arguments, RegisterInstanceName<Agent>() is called and its result is
			// returned.
			if(argc==0){
				var ret=behaviac.Agent.RegisterInstanceName<behaviac.Agent>();
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(argc==1){
				System.String a1;
				checkType(l,1,out a1);
				var ret=behaviac.Agent.RegisterInstanceName<behaviac.Agent>(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.String a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				var ret=behaviac.Agent.RegisterInstanceName<behaviac.Agent>(a1,a2,a3);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Reads a System.Type from slot 1 and two strings from slots 2 and 3, then returns
	/// RegisterStaticClass's result.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RegisterStaticClass_s(System.IntPtr l) {
		try {
			System.Type a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=behaviac.Agent.RegisterStaticClass(a1,a2,a3);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Accepts zero or one argument and calls the matching UnRegisterInstanceName&lt;Agent&gt;
	/// overload. Any other count yields false and the message.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int UnRegisterInstanceName_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==0){
				behaviac.Agent.UnRegisterInstanceName<behaviac.Agent>();
				SLua.LuaObject.pushValue(l,true);
				return 1;
			}
			else if(argc==1){
				System.String a1;
				checkType(l,1,out a1);
				behaviac.Agent.UnRegisterInstanceName<behaviac.Agent>(a1);
				SLua.LuaObject.pushValue(l,true);
				return 1;
			}
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns whether the name at slot 1 is registered.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsNameRegistered_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.IsNameRegistered(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns the registered class name for the name at slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetRegisteredClassName_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.GetRegisteredClassName(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Picks a BindInstance overload by argument count: an Agent alone, an Agent and a name, or an
	/// Agent, a name and an Int32. For example, BindInstance(a, "x", 2) has argc 3 and reaches the
	/// last branch.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int BindInstance_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==1){
				behaviac.Agent a1;
				checkType(l,1,out a1);
				var ret=behaviac.Agent.BindInstance(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				behaviac.Agent a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				var ret=behaviac.Agent.BindInstance(a1,a2);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				behaviac.Agent a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				var ret=behaviac.Agent.BindInstance(a1,a2,a3);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Picks an UnbindInstance overload by count: a name alone, or a name followed by an Int32. The
	/// result of the call is pushed back to Lua.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int UnbindInstance_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==1){
				System.String a1;
				checkType(l,1,out a1);
				var ret=behaviac.Agent.UnbindInstance(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				var ret=behaviac.Agent.UnbindInstance(a1,a2);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Dispatches across several GetInstance overloads and runs the first branch whose test passes,
	/// testing from top to bottom. With no arguments the generic GetInstance&lt;Agent&gt;() runs,
	/// and a single string runs the generic overload with a name.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetInstance_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==0){
				var ret=behaviac.Agent.GetInstance<behaviac.Agent>();
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string))){
				System.String a1;
				checkType(l,1,out a1);
				var ret=behaviac.Agent.GetInstance<behaviac.Agent>(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string))){
				System.String a1;
				checkType(l,1,out a1);
				var ret=behaviac.Agent.GetInstance(a1);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int))){
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				var ret=behaviac.Agent.GetInstance(a1,a2);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int))){
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				var ret=behaviac.Agent.GetInstance<behaviac.Agent>(a1,a2);
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,ret);
				return 2;
			}
			// Reached when no test passes, for example with a single number argument. The call
			// yields false and the message.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns the descriptor that GetDescriptorByName finds for the name at slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetDescriptorByName_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.GetDescriptorByName(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns IsTypeRegisterd's boolean result for the type name at slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int IsTypeRegisterd_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.IsTypeRegisterd(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Passes the string at slot 1 to LogMessage and returns only the status.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LogMessage_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			behaviac.Agent.LogMessage(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads an IList from slot 1 and returns the result of VectorLength. The other Vector wrappers
	/// below take the same list at slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int VectorLength_s(System.IntPtr l) {
		try {
			System.Collections.IList a1;
			checkType(l,1,out a1);
			var ret=behaviac.Agent.VectorLength(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Reads a list from slot 1 and an element of any type from slot 2, then calls VectorAdd. The
	/// element is read as System.Object, so no type check against the list happens in this wrapper.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int VectorAdd_s(System.IntPtr l) {
		try {
			System.Collections.IList a1;
			checkType(l,1,out a1);
			System.Object a2;
			checkType(l,2,out a2);
			behaviac.Agent.VectorAdd(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Calls VectorRemove with the list at slot 1 and the element at slot 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int VectorRemove_s(System.IntPtr l) {
		try {
			System.Collections.IList a1;
			checkType(l,1,out a1);
			System.Object a2;
			checkType(l,2,out a2);
			behaviac.Agent.VectorRemove(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Returns the result of VectorContains for the list at slot 1 and the element at slot 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int VectorContains_s(System.IntPtr l) {
		try {
			System.Collections.IList a1;
			checkType(l,1,out a1);
			System.Object a2;
			checkType(l,2,out a2);
			var ret=behaviac.Agent.VectorContains(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Calls VectorClear on the list at slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int VectorClear_s(System.IntPtr l) {
		try {
			System.Collections.IList a1;
			checkType(l,1,out a1);
			behaviac.Agent.VectorClear(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Property getter for the m_priority field. It reads the field directly instead of going
	/// through GetPriority.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_priority(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.m_priority);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Property setter that stores the Int32 at slot 2 into m_priority as read. No range check is
	/// applied here.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_priority(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_priority=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the m_contextId field.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_contextId(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.m_contextId);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Setter that writes the Int32 at slot 2 into m_contextId.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_contextId(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_contextId=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the m_debug_in_exec field.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_debug_in_exec(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.m_debug_in_exec);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Setter for m_debug_in_exec. The value is read from slot 2 as an Int32.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_debug_in_exec(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_debug_in_exec=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the m_debug_count field.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_debug_count(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.m_debug_count);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Setter that writes the Int32 at slot 2 into m_debug_count.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_debug_count(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_debug_count=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for CurrentBT. reg registers it with a null setter, so the property is read-only from
	/// Lua.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_CurrentBT(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.CurrentBT);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the ExcutingTreeTask property.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_ExcutingTreeTask(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.ExcutingTreeTask);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Setter that reads a BehaviorTreeTask from slot 2 and assigns it to ExcutingTreeTask.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_ExcutingTreeTask(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			behaviac.BehaviorTreeTask v;
			checkType(l,2,out v);
			self.ExcutingTreeTask=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the static Metas property. It needs no receiver, so it skips checkSelf, and reg
	/// registers it with a false instance flag.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Metas(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,behaviac.Agent.Metas);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Getter for the per-agent Variables property. It has no matching setter.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Variables(System.IntPtr l) {
		try {
			behaviac.Agent self=(behaviac.Agent)checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.Variables);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	
	/// <summary>
	/// Publishes every wrapper above to Lua under the name behaviac.Agent. Any wrapper left out of
	/// these calls is not callable from scripts.
	/// </summary>
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l) {
		// Opens the type table first, so the addMember calls that follow have a table to add to.
		getTypeTable(l,"behaviac.Agent");
		addMember(l,GetId);
		addMember(l,GetPriority);
		addMember(l,GetClassTypeName);
		addMember(l,IsMasked);
		addMember(l,SetIdFlag);
		addMember(l,GetName);
		addMember(l,SetName);
		addMember(l,GetContextId);
		addMember(l,IsActive);
		addMember(l,SetActive);
		addMember(l,GetDescriptor);
		addMember(l,FindMember);
		addMember(l,IsValidVariable);
		addMember(l,LogVariables);
		addMember(l,btresetcurrrent);
		addMember(l,btsetcurrent);
		addMember(l,btreferencetree);
		addMember(l,bteventtree);
		addMember(l,LogJumpTree);
		addMember(l,LogReturnTree);
		addMember(l,btexec);
		addMember(l,btload);
		addMember(l,btunload);
		addMember(l,bthotreloaded);
		addMember(l,btunloadall);
		addMember(l,btreloadall);
		addMember(l,btsave);
		addMember(l,btonevent);
		addMember(l,FireEvent);
		addMember(l,GetAgent_s);
		addMember(l,IsDerived_s);
		addMember(l,SetIdMask_s);
		addMember(l,IdMask_s);
		addMember(l,RegisterInstanceName_s);
		addMember(l,RegisterStaticClass_s);
		addMember(l,UnRegisterInstanceName_s);
		addMember(l,IsNameRegistered_s);
		addMember(l,GetRegisteredClassName_s);
		addMember(l,BindInstance_s);
		addMember(l,UnbindInstance_s);
		addMember(l,GetInstance_s);
		addMember(l,GetDescriptorByName_s);
		addMember(l,IsTypeRegisterd_s);
		addMember(l,LogMessage_s);
		addMember(l,VectorLength_s);
		addMember(l,VectorAdd_s);
		addMember(l,VectorRemove_s);
		addMember(l,VectorContains_s);
		addMember(l,VectorClear_s);
		// Property entries give the Lua name, a getter, a setter or null for read-only, and a flag
		// that is true for instance members and false for the static Metas.
		addMember(l,"m_priority",get_m_priority,set_m_priority,true);
		addMember(l,"m_contextId",get_m_contextId,set_m_contextId,true);
		addMember(l,"m_debug_in_exec",get_m_debug_in_exec,set_m_debug_in_exec,true);
		addMember(l,"m_debug_count",get_m_debug_count,set_m_debug_count,true);
		addMember(l,"CurrentBT",get_CurrentBT,null,true);
		addMember(l,"ExcutingTreeTask",get_ExcutingTreeTask,set_ExcutingTreeTask,true);
		addMember(l,"Metas",get_Metas,null,false);
		addMember(l,"Variables",get_Variables,null,true);
		// Runs last and ties the constructor wrapper and the Agent CLR type to the table built
		// above.
		createTypeMetatable(l,constructor, typeof(behaviac.Agent));
	}
}
