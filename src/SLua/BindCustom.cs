/*
 * Builds the list of SLua registration delegates that a caller runs against a Lua state to bind C#
 * types. GetBindList allocates a new Action<IntPtr> array on every call. Each element is the
 * static reg method of a generated Lua_* wrapper class, and the elements appear in a fixed source
 * order. The reservedBind fields are static delegates of the same type, all set to null, and
 * GetBindList does not read them. The caller decides when the returned delegates run, in what
 * order, and against which state pointer.
 */
using System;

namespace SLua
{
    /// <summary>
    /// The LuaBinder attribute attaches the integer 3 to this class as metadata. GetBindList never
    /// reads it, so changing the argument cannot alter the contents or order of the returned array,
    /// only what code that inspects the attribute sees.
    /// </summary>
    [LuaBinder(3)]
    public class BindCustom
    {
        //--------------新申请的标签--------------
        static Action<IntPtr> reservedBind001 = null;
        /// <summary>
        /// This field, reservedBind001 above it, and each reservedBind field after it through
        /// reservedBind214 is a static Action&lt;IntPtr&gt;, the same delegate type GetBindList
        /// returns. Being static, each is shared by the whole process, not held per instance. The
        /// explicit = null matches the default for a reference-type field, so every one starts
        /// unassigned when the type initializes. Invoking one before it is assigned throws
        /// NullReferenceException, so a caller must assign it, or check it for null, before running
        /// it. The three-digit suffix keeps the names in numeric order from 001 to 214 when sorted
        /// as text.
        /// </summary>
        static Action<IntPtr> reservedBind002 = null;
        static Action<IntPtr> reservedBind003 = null;
        static Action<IntPtr> reservedBind004 = null;
        static Action<IntPtr> reservedBind005 = null;
        static Action<IntPtr> reservedBind006 = null;
        static Action<IntPtr> reservedBind007 = null;
        static Action<IntPtr> reservedBind008 = null;
        static Action<IntPtr> reservedBind009 = null;
        static Action<IntPtr> reservedBind010 = null;
        static Action<IntPtr> reservedBind011 = null;
        static Action<IntPtr> reservedBind012 = null;
        static Action<IntPtr> reservedBind013 = null;
        static Action<IntPtr> reservedBind014 = null;
        static Action<IntPtr> reservedBind015 = null;
        static Action<IntPtr> reservedBind016 = null;
        static Action<IntPtr> reservedBind017 = null;
        static Action<IntPtr> reservedBind018 = null;
        static Action<IntPtr> reservedBind019 = null;
        static Action<IntPtr> reservedBind020 = null;
        static Action<IntPtr> reservedBind021 = null;
        static Action<IntPtr> reservedBind022 = null;
        static Action<IntPtr> reservedBind023 = null;
        static Action<IntPtr> reservedBind024 = null;
        static Action<IntPtr> reservedBind025 = null;
        static Action<IntPtr> reservedBind026 = null;
        static Action<IntPtr> reservedBind027 = null;
        static Action<IntPtr> reservedBind028 = null;
        static Action<IntPtr> reservedBind029 = null;
        static Action<IntPtr> reservedBind030 = null;
        static Action<IntPtr> reservedBind031 = null;
        static Action<IntPtr> reservedBind032 = null;
        static Action<IntPtr> reservedBind033 = null;
        static Action<IntPtr> reservedBind034 = null;
        static Action<IntPtr> reservedBind035 = null;
        static Action<IntPtr> reservedBind036 = null;
        static Action<IntPtr> reservedBind037 = null;
        static Action<IntPtr> reservedBind038 = null;
        static Action<IntPtr> reservedBind039 = null;
        static Action<IntPtr> reservedBind040 = null;
        static Action<IntPtr> reservedBind041 = null;
        static Action<IntPtr> reservedBind042 = null;
        static Action<IntPtr> reservedBind043 = null;
        static Action<IntPtr> reservedBind044 = null;
        static Action<IntPtr> reservedBind045 = null;
        static Action<IntPtr> reservedBind046 = null;
        static Action<IntPtr> reservedBind047 = null;
        static Action<IntPtr> reservedBind048 = null;
        static Action<IntPtr> reservedBind049 = null;
        static Action<IntPtr> reservedBind050 = null;
        static Action<IntPtr> reservedBind051 = null;
        static Action<IntPtr> reservedBind052 = null;
        static Action<IntPtr> reservedBind053 = null;
        static Action<IntPtr> reservedBind054 = null;
        static Action<IntPtr> reservedBind055 = null;
        static Action<IntPtr> reservedBind056 = null;
        static Action<IntPtr> reservedBind057 = null;
        static Action<IntPtr> reservedBind058 = null;
        static Action<IntPtr> reservedBind059 = null;
        static Action<IntPtr> reservedBind060 = null;
        static Action<IntPtr> reservedBind061 = null;
        static Action<IntPtr> reservedBind062 = null;
        static Action<IntPtr> reservedBind063 = null;
        static Action<IntPtr> reservedBind064 = null;
        static Action<IntPtr> reservedBind065 = null;
        static Action<IntPtr> reservedBind066 = null;
        static Action<IntPtr> reservedBind067 = null;
        static Action<IntPtr> reservedBind068 = null;
        static Action<IntPtr> reservedBind069 = null;
        static Action<IntPtr> reservedBind070 = null;
        static Action<IntPtr> reservedBind071 = null;
        static Action<IntPtr> reservedBind072 = null;
        static Action<IntPtr> reservedBind073 = null;
        static Action<IntPtr> reservedBind074 = null;
        static Action<IntPtr> reservedBind075 = null;
        static Action<IntPtr> reservedBind076 = null;
        static Action<IntPtr> reservedBind077 = null;
        static Action<IntPtr> reservedBind078 = null;
        static Action<IntPtr> reservedBind079 = null;
        static Action<IntPtr> reservedBind080 = null;
        static Action<IntPtr> reservedBind081 = null;
        static Action<IntPtr> reservedBind082 = null;
        static Action<IntPtr> reservedBind083 = null;
        static Action<IntPtr> reservedBind084 = null;
        static Action<IntPtr> reservedBind085 = null;
        static Action<IntPtr> reservedBind086 = null;
        static Action<IntPtr> reservedBind087 = null;
        static Action<IntPtr> reservedBind088 = null;
        static Action<IntPtr> reservedBind089 = null;
        static Action<IntPtr> reservedBind090 = null;
        static Action<IntPtr> reservedBind091 = null;
        static Action<IntPtr> reservedBind092 = null;
        static Action<IntPtr> reservedBind093 = null;
        static Action<IntPtr> reservedBind094 = null;
        static Action<IntPtr> reservedBind095 = null;
        static Action<IntPtr> reservedBind096 = null;
        static Action<IntPtr> reservedBind097 = null;
        static Action<IntPtr> reservedBind098 = null;
        static Action<IntPtr> reservedBind099 = null;
        static Action<IntPtr> reservedBind100 = null;
        static Action<IntPtr> reservedBind101 = null;
        static Action<IntPtr> reservedBind102 = null;
        static Action<IntPtr> reservedBind103 = null;
        static Action<IntPtr> reservedBind104 = null;
        static Action<IntPtr> reservedBind105 = null;
        static Action<IntPtr> reservedBind106 = null;
        static Action<IntPtr> reservedBind107 = null;
        static Action<IntPtr> reservedBind108 = null;
        static Action<IntPtr> reservedBind109 = null;
        static Action<IntPtr> reservedBind110 = null;
        static Action<IntPtr> reservedBind111 = null;
        static Action<IntPtr> reservedBind112 = null;
        static Action<IntPtr> reservedBind113 = null;
        static Action<IntPtr> reservedBind114 = null;
        static Action<IntPtr> reservedBind115 = null;
        static Action<IntPtr> reservedBind116 = null;
        static Action<IntPtr> reservedBind117 = null;
        static Action<IntPtr> reservedBind118 = null;
        static Action<IntPtr> reservedBind119 = null;
        static Action<IntPtr> reservedBind120 = null;
        static Action<IntPtr> reservedBind121 = null;
        static Action<IntPtr> reservedBind122 = null;
        static Action<IntPtr> reservedBind123 = null;
        static Action<IntPtr> reservedBind124 = null;
        static Action<IntPtr> reservedBind125 = null;
        static Action<IntPtr> reservedBind126 = null;
        static Action<IntPtr> reservedBind127 = null;
        static Action<IntPtr> reservedBind128 = null;
        static Action<IntPtr> reservedBind129 = null;
        static Action<IntPtr> reservedBind130 = null;
        static Action<IntPtr> reservedBind131 = null;
        static Action<IntPtr> reservedBind132 = null;
        static Action<IntPtr> reservedBind133 = null;
        static Action<IntPtr> reservedBind134 = null;
        static Action<IntPtr> reservedBind135 = null;
        static Action<IntPtr> reservedBind136 = null;
        static Action<IntPtr> reservedBind137 = null;
        static Action<IntPtr> reservedBind138 = null;
        static Action<IntPtr> reservedBind139 = null;
        static Action<IntPtr> reservedBind140 = null;
        static Action<IntPtr> reservedBind141 = null;
        static Action<IntPtr> reservedBind142 = null;
        static Action<IntPtr> reservedBind143 = null;
        static Action<IntPtr> reservedBind144 = null;
        static Action<IntPtr> reservedBind145 = null;
        static Action<IntPtr> reservedBind146 = null;
        static Action<IntPtr> reservedBind147 = null;
        static Action<IntPtr> reservedBind148 = null;
        static Action<IntPtr> reservedBind149 = null;
        static Action<IntPtr> reservedBind150 = null;
        static Action<IntPtr> reservedBind151 = null;
        static Action<IntPtr> reservedBind152 = null;
        static Action<IntPtr> reservedBind153 = null;
        static Action<IntPtr> reservedBind154 = null;
        static Action<IntPtr> reservedBind155 = null;
        static Action<IntPtr> reservedBind156 = null;
        static Action<IntPtr> reservedBind157 = null;
        static Action<IntPtr> reservedBind158 = null;
        static Action<IntPtr> reservedBind159 = null;
        static Action<IntPtr> reservedBind160 = null;
        static Action<IntPtr> reservedBind161 = null;
        static Action<IntPtr> reservedBind162 = null;
        static Action<IntPtr> reservedBind163 = null;
        static Action<IntPtr> reservedBind164 = null;
        static Action<IntPtr> reservedBind165 = null;
        static Action<IntPtr> reservedBind166 = null;
        static Action<IntPtr> reservedBind167 = null;
        static Action<IntPtr> reservedBind168 = null;
        static Action<IntPtr> reservedBind169 = null;
        static Action<IntPtr> reservedBind170 = null;
        static Action<IntPtr> reservedBind171 = null;
        static Action<IntPtr> reservedBind172 = null;
        static Action<IntPtr> reservedBind173 = null;
        static Action<IntPtr> reservedBind174 = null;
        static Action<IntPtr> reservedBind175 = null;
        static Action<IntPtr> reservedBind176 = null;
        static Action<IntPtr> reservedBind177 = null;
        static Action<IntPtr> reservedBind178 = null;
        static Action<IntPtr> reservedBind179 = null;
        static Action<IntPtr> reservedBind180 = null;
        static Action<IntPtr> reservedBind181 = null;
        static Action<IntPtr> reservedBind182 = null;
        static Action<IntPtr> reservedBind183 = null;
        static Action<IntPtr> reservedBind184 = null;
        static Action<IntPtr> reservedBind185 = null;
        static Action<IntPtr> reservedBind186 = null;
        static Action<IntPtr> reservedBind187 = null;
        static Action<IntPtr> reservedBind188 = null;
        static Action<IntPtr> reservedBind189 = null;
        static Action<IntPtr> reservedBind190 = null;
        static Action<IntPtr> reservedBind191 = null;
        static Action<IntPtr> reservedBind192 = null;
        static Action<IntPtr> reservedBind193 = null;
        static Action<IntPtr> reservedBind194 = null;
        static Action<IntPtr> reservedBind195 = null;
        static Action<IntPtr> reservedBind196 = null;
        static Action<IntPtr> reservedBind197 = null;
        static Action<IntPtr> reservedBind198 = null;
        static Action<IntPtr> reservedBind199 = null;
        static Action<IntPtr> reservedBind200 = null;
        static Action<IntPtr> reservedBind201 = null;
        static Action<IntPtr> reservedBind202 = null;
        static Action<IntPtr> reservedBind203 = null;
        static Action<IntPtr> reservedBind204 = null;
        static Action<IntPtr> reservedBind205 = null;
        static Action<IntPtr> reservedBind206 = null;
        static Action<IntPtr> reservedBind207 = null;
        static Action<IntPtr> reservedBind208 = null;
        static Action<IntPtr> reservedBind209 = null;
        static Action<IntPtr> reservedBind210 = null;
        static Action<IntPtr> reservedBind211 = null;
        static Action<IntPtr> reservedBind212 = null;
        static Action<IntPtr> reservedBind213 = null;
        /// <summary>
        /// This is the last field of the series. GetBindList lists reg methods directly rather than
        /// reading these fields, so assigning any reservedBind field leaves the returned array
        /// unchanged.
        /// </summary>
        static Action<IntPtr> reservedBind214 = null;

        /// <summary>
        /// 返回绑定的列表
        /// </summary>
        public static Action<IntPtr>[] GetBindList()
        {
            // Each entry is a method group, the static reg of a Lua_* class, converted implicitly
            // to Action<IntPtr>. Every reg must therefore take a single IntPtr and return void, or
            // the build fails. Elements land in source order, so a caller running them front to
            // back reaches Lua_AudioDesc first and the TweenerCore entries last. The #region lines
            // and separator comments add no elements, and the trailing comma is legal C#. Listing
            // the same reg twice yields two delegates that would both run.
            Action<IntPtr>[] list ={
                                     Lua_AudioDesc.reg,
                                     Lua_ClickEventTriggerListener.reg,
                                     Lua_DragEventTriggerListener.reg,
                                     Lua_EventTriggerListener.reg,
                                     Lua_FPSMonitor.reg,
                                     Lua_GuideTouchMask.reg,
                                     Lua_MapDesc.reg,
                                     Lua_MaterialController.reg,
                                     Lua_ShaderDesc.reg,
                                     Lua_ModelPrefabDesc.reg,
                                     Lua_ParticlePrefabDesc.reg,
                                     Lua_PostEffector.reg,
                                     Lua_SubmitEventTriggerListener.reg,
                                     Lua_UIAtlasDesc.reg,
                                     Lua_UIPosSorter.reg,
                                     Lua_UIPrefabDesc.reg,
                                     Lua_UIScenePoser.reg,



                     #region Assembly-CSharp

                     //--------------新申请的标签--------------

                     Lua_WelreNor_AoiManager.reg,
                                     Lua_WelreNor_AppDelegate.reg,
                                     Lua_WelreNor_AppInterface.reg,
                                     Lua_WelreNor_AssetConfig.reg,
                                     Lua_WelreNor_AssetManager.reg,
                                     Lua_WelreNor_AssetPathCache.reg,
                                     Lua_WelreNor_GameConfig.reg,
                                     Lua_WelreNor_GameStateMachine.reg,
                                     Lua_WelreNor_LuaProfile.reg,
                                     Lua_WelreNor_MaterialManager.reg,
                                     Lua_WelreNor_NetManager.reg,
                                     Lua_WelreNor_ResDownloadMgr.reg,
                                     Lua_WelreNor_ScriptManager.reg,
                                     Lua_WelreNor_SdkHelper.reg,
                                     Lua_WelreNor_SdkHelper_SdkEvent.reg,
                                     Lua_WelreNor_UIManager.reg,
                                     Lua_WelreNor_UserRecord.reg,
                                     Lua_WelreNor_VoiceManager.reg,

                                     //--------------新申请的标签--------------

                                     Lua_WelreNor_InitModule.reg,
                                     Lua_WelreNor_WelreNor.reg,

                                     //--------------新申请的标签--------------

                                     Lua_WelreNor_FileUtils.reg,
                                     Lua_WelreNor_GameTool.reg,
                                     Lua_WelreNor_HttpRequest.reg,
                                     Lua_WelreNor_JsonConverter.reg,
                                     Lua_WelreNor_ParticleTestTool.reg,
                                     Lua_WelreNor_RenderSettingsUtility.reg,
                                     Lua_WelreNor_SqliteTool.reg,
                                     Lua_WelreNor_ZipUtility.reg,

                                     //--------------新申请的标签--------------



                                     Lua_behaviac_BehaviorLoader.reg,
                                     Lua_behaviac_BehaviorLoaderImplement.reg,
                                     Lua_behaviac_Agent.reg,
                                     Lua_behaviac_GenericAgent.reg,
                                     Lua_behaviac_Agent_State_t.reg,
                                     Lua_behaviac_Agent_CTagObjectDescriptor.reg,
                                     Lua_behaviac_Agent_StructConverter.reg,
                                     Lua_behaviac_Context.reg,
                                     Lua_behaviac_Context_HeapItem_t.reg,
                                     Lua_behaviac_ERefType.reg,
                                     Lua_behaviac_TypeMetaInfoAttribute.reg,
                                     Lua_behaviac_GeneratedTypeMetaInfoAttribute.reg,
                                     Lua_behaviac_MemberMetaInfoAttribute.reg,
                                     Lua_behaviac_MethodMetaInfoAttribute.reg,
                                     Lua_behaviac_ParamMetaInfoAttribute.reg,
                                     Lua_behaviac_FileManager.reg,
                                     Lua_behaviac_EActionResult.reg,
                                     Lua_behaviac_LogMode.reg,
                                     Lua_behaviac_LogManager.reg,
                                     Lua_behaviac_CAgentMethodVoidBase.reg,
                                     Lua_behaviac_CAgentMethodVoid.reg,
                                     Lua_behaviac_CAgentStaticMethodVoid.reg,
                                     Lua_behaviac_AgentMeta.reg,
                                     Lua_behaviac_AgentMetaVisitor.reg,
                                     Lua_behaviac_CompareValueBool.reg,
                                     Lua_behaviac_CompareValueInt.reg,
                                     Lua_behaviac_CompareValueLong.reg,
                                     Lua_behaviac_CompareValueShort.reg,
                                     Lua_behaviac_CompareValueByte.reg,
                                     Lua_behaviac_CompareValueUInt.reg,
                                     Lua_behaviac_CompareValueULong.reg,
                                     Lua_behaviac_CompareValueUShort.reg,
                                     Lua_behaviac_CompareValueUByte.reg,
                                     Lua_behaviac_CompareValueChar.reg,
                                     Lua_behaviac_CompareValueFloat.reg,
                                     Lua_behaviac_CompareValueDouble.reg,
                                     Lua_behaviac_CompareValueString.reg,
                                     Lua_behaviac_CompareValueObject.reg,
                                     Lua_behaviac_ComparerRegister.reg,
                                     Lua_behaviac_ComputeValueInt.reg,
                                     Lua_behaviac_ComputeValueLong.reg,
                                     Lua_behaviac_ComputeValueShort.reg,
                                     Lua_behaviac_ComputeValueByte.reg,
                                     Lua_behaviac_ComputeValueUInt.reg,
                                     Lua_behaviac_ComputeValueULong.reg,
                                     Lua_behaviac_ComputeValueUShort.reg,
                                     Lua_behaviac_ComputeValueUByte.reg,
                                     Lua_behaviac_ComputeValueFloat.reg,
                                     Lua_behaviac_ComputeValueDouble.reg,
                                     Lua_behaviac_ComputerRegister.reg,
                                     Lua_behaviac_EOperatorType.reg,
                                     Lua_behaviac_OperationUtils.reg,
                                     Lua_behaviac_Property.reg,
                                     Lua_behaviac_CStringID.reg,
                                     Lua_behaviac_CSerializationID.reg,
                                     Lua_behaviac_CPropertyNode.reg,
                                     Lua_behaviac_CMethodBase.reg,
                                     Lua_behaviac_CMemberBase.reg,
                                     Lua_behaviac_CFieldInfo.reg,
                                     Lua_behaviac_CProperyInfo.reg,
                                     Lua_behaviac_CTextNode.reg,
                                     Lua_behaviac_Utils.reg,
                                     Lua_behaviac_Debug.reg,
                                     Lua_behaviac_StringUtils.reg,
                                     Lua_behaviac_SocketUtils.reg,
                                     Lua_behaviac_Atomic32.reg,
                                     Lua_behaviac_SocketConnection.reg,
                                     Lua_behaviac_SocketConnection_Seq.reg,
                                     Lua_behaviac_Packet.reg,
                                     Lua_behaviac_SocketBase.reg,
                                     Lua_behaviac_PacketCollection.reg,
                                     Lua_behaviac_PacketBuffer.reg,
                                     Lua_behaviac_CustomObjectPool.reg,
                                     Lua_behaviac_ConnectorInterface.reg,
                                     Lua_behaviac_BehaviorNode.reg,
                                     Lua_behaviac_AttachAction.reg,
                                     Lua_behaviac_AttachAction_ActionConfig.reg,
                                     Lua_behaviac_Effector.reg,
                                     Lua_behaviac_Effector_EPhase.reg,
                                     Lua_behaviac_Effector_EffectorConfig.reg,
                                     Lua_behaviac_ConditionBase.reg,
                                     Lua_behaviac_Event.reg,
                                     Lua_behaviac_Precondition.reg,
                                     Lua_behaviac_Precondition_EPhase.reg,
                                     Lua_behaviac_Precondition_PreconditionConfig.reg,
                                     Lua_behaviac_property_t.reg,
                                     Lua_behaviac_BsonDeserizer.reg,
                                     Lua_behaviac_BsonDeserizer_BsonTypes.reg,
                                     Lua_behaviac_DecoratorNode.reg,
                                     Lua_behaviac_BehaviorTree.reg,
                                     Lua_behaviac_EBTStatus.reg,
                                     Lua_behaviac_TriggerMode.reg,
                                     Lua_behaviac_BehaviorTask.reg,
                                     Lua_behaviac_AttachmentTask.reg,
                                     Lua_behaviac_LeafTask.reg,
                                     Lua_behaviac_BranchTask.reg,
                                     Lua_behaviac_CompositeTask.reg,
                                     Lua_behaviac_SingeChildTask.reg,
                                     Lua_behaviac_DecoratorTask.reg,
                                     Lua_behaviac_BehaviorTreeTask.reg,
                                     Lua_behaviac_Action.reg,
                                     Lua_behaviac_Assignment.reg,
                                     Lua_behaviac_Compute.reg,
                                     Lua_behaviac_Noop.reg,
                                     Lua_behaviac_Wait.reg,
                                     Lua_behaviac_WaitforSignal.reg,
                                     Lua_behaviac_WaitFrames.reg,
                                     Lua_behaviac_CompositeStochastic.reg,
                                     Lua_behaviac_CompositeStochastic_CompositeStochasticTask.reg,
                                     Lua_behaviac_IfElse.reg,
                                     Lua_behaviac_FAILURE_POLICY.reg,
                                     Lua_behaviac_SUCCESS_POLICY.reg,
                                     Lua_behaviac_EXIT_POLICY.reg,
                                     Lua_behaviac_CHILDFINISH_POLICY.reg,
                                     Lua_behaviac_Parallel.reg,
                                     Lua_behaviac_ReferencedBehavior.reg,
                                     Lua_behaviac_ReferencedBehavior_ReferencedBehaviorTask.reg,
                                     Lua_behaviac_Selector.reg,
                                     Lua_behaviac_Selector_SelectorTask.reg,
                                     Lua_behaviac_SelectorLoop.reg,
                                     Lua_behaviac_SelectorLoop_SelectorLoopTask.reg,
                                     Lua_behaviac_SelectorProbability.reg,
                                     Lua_behaviac_SelectorStochastic.reg,
                                     Lua_behaviac_Sequence.reg,
                                     Lua_behaviac_Sequence_SequenceTask.reg,
                                     Lua_behaviac_SequenceStochastic.reg,
                                     Lua_behaviac_WithPrecondition.reg,
                                     Lua_behaviac_And.reg,
                                     Lua_behaviac_Condition.reg,
                                     Lua_behaviac_False.reg,
                                     Lua_behaviac_Or.reg,
                                     Lua_behaviac_True.reg,
                                     Lua_behaviac_DecoratorIterator.reg,
                                     Lua_behaviac_DecoratorAlwaysFailure.reg,
                                     Lua_behaviac_DecoratorAlwaysRunning.reg,
                                     Lua_behaviac_DecoratorAlwaysSuccess.reg,
                                     Lua_behaviac_DecoratorCount.reg,
                                     Lua_behaviac_DecoratorCountLimit.reg,
                                     Lua_behaviac_DecoratorFailureUntil.reg,
                                     Lua_behaviac_DecoratorFrames.reg,
                                     Lua_behaviac_DecoratorLog.reg,
                                     Lua_behaviac_DecoratorLoop.reg,
                                     Lua_behaviac_DecoratorLoopUntil.reg,
                                     Lua_behaviac_DecoratorNot.reg,
                                     Lua_behaviac_DecoratorRepeat.reg,
                                     Lua_behaviac_DecoratorSuccessUntil.reg,
                                     Lua_behaviac_DecoratorTime.reg,
                                     Lua_behaviac_DecoratorWeight.reg,
                                     Lua_behaviac_DecoratorWeight_DecoratorWeightTask.reg,
                                     Lua_behaviac_FSM.reg,
                                     Lua_behaviac_FSM_FSMTask.reg,
                                     Lua_behaviac_StartCondition.reg,
                                     Lua_behaviac_State.reg,
                                     Lua_behaviac_State_StateTask.reg,
                                     Lua_behaviac_Transition.reg,
                                     Lua_behaviac_WaitState.reg,
                                     Lua_behaviac_WaitFramesState.reg,
                                     Lua_behaviac_Variables.reg,
                                     Lua_behaviac_Method.reg,
                                     Lua_behaviac_Task.reg,
                                     Lua_behaviac_Config.reg,
                                     Lua_behaviac_Workspace.reg,
                                     Lua_behaviac_Workspace_EFileFormat.reg,
                                     Lua_behaviac_Workspace_DirectoryMonitor.reg,
                     //--------------新申请的标签--------------

                     // 补充其他需要导出的类
                     Lua_System_Collections_Generic_List_1_int.reg,
                     Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
                     Lua_System_String.reg,
                     Lua_DG_Tweening_Core_TweenerCore_3_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptions.reg,
                     Lua_DG_Tweening_Core_TweenerCore_3_UnityEngine_Quaternion_UnityEngine_Vector3_DG_Tweening_Plugins_Options_QuaternionOptions.reg,
                     #endregion
}; 
            // Returns the freshly built array, so each call allocates new delegates. A caller may
            // reorder, filter or overwrite entries without affecting later calls. The result is
            // never null or empty unless the initializer above changes, since nothing here filters
            // it.
            return list;
        }
    }
}
