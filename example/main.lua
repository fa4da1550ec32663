-- The game's wiring, as its scripts do it. The host sets the globals label, monkey and button.
print("DG.Tweening.AutoPlay.All = " .. DG.Tweening.AutoPlay.All)
print("DG.Tweening.AxisConstraint.X | Y = " .. (DG.Tweening.AxisConstraint.X | DG.Tweening.AxisConstraint.Y))

label:SetValue(0)
label.RunTime = 0.5
monkey.isGround = true -- the monkey starts on the ground

button.onClick = function(go)
    print("click: the monkey jumps")
    monkey:AddForce(0, 300)
end
button.onDragOver = function(go, delta) print("drag by " .. delta.x .. ", " .. delta.y) end
button.onDragEnd = {"+=", function(go) print("drag ended") end}
function onButtonDown(go) print("button down") end
button:RegisterLuaHandler(0, "onButtonDown")

monkey.airEvent = function(score) print("in the air, score " .. score) end
monkey.groundEvent = function(score) print("landed, score " .. score) end
monkey.planeEvent = function(plane) print("a new plane") end
monkey.scoreEvent = function(score) label:ToValue(score) end
monkey.gameOverEvent = function(score) print("game over, score " .. score) end

-- This example ends the game once the label shows the score.
label.onFinished = function()
    print("the label shows " .. monkey.score)
    monkey:OnDie()
end
