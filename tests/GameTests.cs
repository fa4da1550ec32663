/*
 * Drives the game classes through their Lua bindings. xUnit makes a new instance per test, so each
 * test gets a fresh LuaState with every bind-list entry registered, and a label, a monkey with a
 * Rigidbody2D and a mouse button as Lua globals. Tests run Lua chunks with doString and play the
 * engine by setting Time and Input and sending messages, then assert in Lua or in C#. A failed Lua
 * assert comes out of doString as an exception, which fails the test.
 */
using SLua;
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The runtime keeps LuaState.main, Time and Input in statics, as the engine does: one class, so
// the tests run one at a time.
public class GameTests
{
    /// <summary>
    /// Each new LuaState becomes LuaState.main, so MouseEventMono's lookups by name reach this
    /// test's state.
    /// </summary>
    readonly LuaState lua = new LuaState();
    readonly GameObject labelObject = new GameObject(), monkeyObject = new GameObject(), buttonObject = new GameObject();
    readonly Text text;

    public GameTests()
    {
        foreach (Action<IntPtr> reg in BindCustom.GetBindList())
            reg(lua.handle);
        text = labelObject.AddComponent<Text>();
        labelObject.AddComponent<LabelRunning2>().TargetLabel = text;
        monkeyObject.AddComponent<Rigidbody2D>();
        lua["label"] = labelObject.GetComponent<LabelRunning2>();
        lua["monkey"] = monkeyObject.AddComponent<Monkey>();
        lua["button"] = buttonObject.AddComponent<MouseEventMono>();
        Time.deltaTime = 1f / 30;
    }

    /// <summary>
    /// Only the label object gets Update. Its iTween components live there, because TargetLabel's
    /// Text sits on the same object, so both the value and scale tweens advance.
    /// </summary>
    void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            labelObject.SendMessage("Update");
    }

    [Fact]
    public void EnumTablesHoldTheirValues()
    {
        lua.doString(@"local A, X = DG.Tweening.AutoPlay, DG.Tweening.AxisConstraint
            assert(A.None == 0 and A.AutoPlaySequences == 1 and A.AutoPlayTweeners == 2 and A.All == 3)
            assert(X.X | X.Y == 6)");
    }

    [Fact]
    public void WrongArgumentTypeIsALuaErrorWithTheMessage()
    {
        // The second call passes monkey as self to a LabelRunning2 method, and the error must name
        // the Monkey type.
        lua.doString(@"local ok, message = pcall(function() label:SetValue('x') end)
            assert(not ok and message:find('number expected, got string'), message)
            ok, message = pcall(LabelRunning2.SetValue, monkey, 1)
            assert(not ok and message:find('Monkey'), message)");
    }

    [Fact]
    public void ExampleHostPlaysMainLua()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // Runs the example host in-process. It builds its own LuaState and prints each
            // object's state whenever it changes in a frame.
            Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("monkey: scale (1, 1), velocity (0, 600)", output.ToString());
        Assert.Contains("label: scale (1, 1), text \"2\"", output.ToString());
        Assert.Contains("monkey: scale (1, -1), velocity (0, 0)", output.ToString());
    }

    [Fact]
    public void LabelRollsToValueAndCallsOnFinishedOnce()
    {
        lua.doString(@"finished = 0
            label.RunTime = 0.5
            label.onFinished = function() finished = finished + 1 end
            label:ToValue(120)");
        // After six frames of 1/30 s the value tween is at 0.2 of 0.5 s, about 48 of 120, while
        // the 0.1 s scale-up has already reached 1.2.
        Frames(6);
        Assert.InRange(int.Parse(text.text), 1, 119);
        Assert.Equal(1.2f, labelObject.transform.localScale.x, 3);
        // The value tween ends around frame 15. OnValueComplete then writes 120, and its 0.1 s
        // scale-back to 1 finishes well within the 30 frames.
        Frames(30);
        Assert.Equal("120", text.text);
        Assert.Equal(1f, labelObject.transform.localScale.x, 3);
        lua.doString(@"assert(finished == 1)
            label:SetValue(7)");
        Assert.Equal("7", text.text);
    }

    [Fact]
    public void StopTweenLeavesTheValueBetweenWithoutOnFinished()
    {
        lua.doString(@"finished = false
            label.onFinished = function() finished = true end
            label:ToValue(100)");
        // Ten frames of the default one-second RunTime leave the value near 33. StopTween drops
        // both tweens and resets the scale, so later frames change nothing and OnValueComplete
        // never runs.
        Frames(10);
        lua.doString("label:StopTween()");
        Frames(40);
        Assert.InRange(int.Parse(text.text), 1, 99);
        Assert.Equal(1f, labelObject.transform.localScale.x);
        lua.doString("assert(not finished)");
    }

    [Fact]
    public void LabelPropertiesReadAndWrite()
    {
        // EaseType crosses as an integer: linear is 21 in the enum's order, so adding 1 gives 22,
        // spring. Assigning a Monkey to TargetLabel must fail and leave the Text in place.
        lua.doString(@"assert(math.type(label.EaseType) == 'integer')
            label.EaseType = label.EaseType + 1
            assert(label.EaseType == 22)
            label.TargetLabel = label.TargetLabel
            assert(not pcall(function() label.TargetLabel = monkey end))");
        Assert.Same(text, labelObject.GetComponent<LabelRunning2>().TargetLabel);
        Assert.Equal(iTween.EaseType.spring, labelObject.GetComponent<LabelRunning2>().EaseType);
    }

    [Fact]
    public void MonkeyJumpsLandsScoresAndDies()
    {
        GameObject planeA = new GameObject(), planeB = new GameObject();
        // A plain function replaces the delegate, {'+=', f} adds one and {'-=', f} removes one.
        // Removal works because checkDelegate reuses one delegate per delegate type and Lua
        // function.
        lua.doString(@"counts = {air = 0, ground = 0, score = 0, plane = 0, over = 0, replaced = 0, removed = 0}
            local function count(name) return function() counts[name] = counts[name] + 1 end end
            monkey.groundEvent = count('replaced')
            monkey.groundEvent = count('ground')
            monkey.airEvent = count('air')
            monkey.scoreEvent = {'+=', count('score')}
            removed = count('removed')
            monkey.planeEvent = removed
            monkey.planeEvent = {'+=', count('plane')}
            monkey.planeEvent = {'-=', removed}
            monkey.gameOverEvent = function(score) counts.over = counts.over + 1; counts.final = score end
            monkey.isGround = true
            monkey:AddForce(0, 300)
            monkey:AddForce(0, 300)
            assert(counts.air == 1 and not monkey.isGround)");
        // Both forces count toward the velocity, 300 + 300, even though the second came in
        // mid-air.
        Assert.Equal(600, monkeyObject.GetComponent<Rigidbody2D>().velocity.y);
        foreach (GameObject plane in new[] { planeA, planeB, planeB })
            monkeyObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = plane });
        // Planes A, B, B give three landings but two scores. After landing, AddForce fires
        // airEvent again, and its Lua error comes back to pcall with the message.
        lua.doString(@"assert(counts.ground == 3 and counts.score == 2 and counts.plane == 2)
            assert(counts.replaced == 0 and counts.removed == 0 and monkey.score == 2 and monkey.isGround)
            monkey:OnDie()
            monkey:OnDie()
            assert(counts.over == 1 and counts.final == 2 and monkey.isGame == false)
            monkey.score, monkey.isGame = 5, true
            assert(monkey.score == 5 and monkey.isGame)
            monkey.airEvent = function() error('boom') end
            local ok, message = pcall(monkey.AddForce, monkey, 0, 1)
            assert(not ok and message:find('boom'), message)");
        Assert.Equal(0, monkeyObject.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(-1, monkeyObject.transform.localScale.y);
    }

    [Fact]
    public void MouseEventsReachHandlersAndRegisteredLuaFunctions()
    {
        lua.doString(@"counts = {click = 0, clicked = 0, ended = 0}
            drags = {}
            onClick = function() counts.click = counts.click + 1 end
            button.onClick = onClick
            function clicked(go) counts.clicked = counts.clicked + 1 end
            button:RegisterLuaHandler(3, 'clicked')
            button:RegisterLuaHandler(0, 'noSuchFunction')
            button.onDragOver = function(go, delta) drags[#drags + 1] = delta end
            button.onDragEnd = function() counts.ended = counts.ended + 1 end
            assert(not pcall(function() button:RegisterLuaHandler('3', 'clicked') end))");
        // Moving from (10, 10) to (13, 14) gives a drag delta of (3, 4), which reaches Lua as a
        // table with x and y.
        Input.mousePosition = new Vector3(10, 10, 0);
        buttonObject.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(13, 14, 0);
        buttonObject.SendMessage("OnMouseDrag");
        // Only the first mouse-up follows a drag, so onDragEnd fires once. Both clicks reach
        // onClick and 'clicked', while 'noSuchFunction' resolves to no function and is skipped.
        foreach (string message in new[] { "OnMouseUp", "OnMouseUpAsButton", "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
            buttonObject.SendMessage(message);
        lua.doString(@"assert(counts.click == 2 and counts.clicked == 2 and counts.ended == 1)
            assert(#drags == 1 and drags[1].x == 3 and drags[1].y == 4)
            button.onClick = {'-=', onClick}");
        // After the removal, only the registered 'clicked' function answers the click.
        buttonObject.SendMessage("OnMouseUpAsButton");
        lua.doString("assert(counts.click == 2 and counts.clicked == 3)");
    }
}
