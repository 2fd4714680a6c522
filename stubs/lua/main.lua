-- Stand-in for the game's Lua scripts (not part of this code): main.lua returns the table of functions the C#
-- side calls, and each one logs that it ran.
local game = {}
local preloaded = 0
local updates = 0

function game.Init() print("main.lua Init") end

function game.Preload()
  print("main.lua Preload")
  return 3
end

function game.UpdatePreload()
  preloaded = preloaded + 1
  print("main.lua UpdatePreload " .. preloaded)
  return preloaded
end

function game.Start() print("main.lua Start") end

function game.Update()
  updates = updates + 1
  if updates == 1 or updates % 100 == 0 then print("main.lua Update " .. updates) end
end

function game.OnPause(paused) print("main.lua OnPause " .. tostring(paused)) end
function game.OnFocus(focused) print("main.lua OnFocus " .. tostring(focused)) end
function game.OnQuit() print("main.lua OnQuit") end
function game.OnLowMemory() print("main.lua OnLowMemory") end
function game.OnSDKEvent(event, params) print("main.lua OnSDKEvent " .. tostring(event)) end

return game
