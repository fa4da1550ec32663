// The host example: does the host's part for the game's Lua scripts, then plays the engine's part
// on the stand-ins (see README.md). Usage: dotnet run --project example -- [script.lua]
using SLua;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

LuaState lua = new LuaState();
foreach (Action<IntPtr> reg in BindCustom.GetBindList())
    reg(lua.handle);

// The scene, as the editor builds it.
GameObject labelObject = new GameObject { name = "label" };
LabelRunning2 label = labelObject.AddComponent<LabelRunning2>();
label.TargetLabel = labelObject.AddComponent<Text>();
GameObject monkeyObject = new GameObject { name = "monkey" };
monkeyObject.AddComponent<Rigidbody2D>();
GameObject buttonObject = new GameObject { name = "button" };
GameObject planeA = new GameObject { name = "plane A" };
GameObject planeB = new GameObject { name = "plane B" };
GameObject[] scene = { labelObject, monkeyObject, buttonObject, planeA, planeB };
lua["label"] = label;
lua["monkey"] = monkeyObject.AddComponent<Monkey>();
lua["button"] = buttonObject.AddComponent<MouseEventMono>();

// The renderer's stand-in: what each object shows on screen.
Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
foreach (GameObject go in scene)
    shown[go] = Show(go);

lua.doString("io.stdout:setvbuf('no')");
string script = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "main.lua");
lua.doString(File.ReadAllText(script), "@" + Path.GetFileName(script));

// The mouse on the button: a drag, then a plain click.
Input.mousePosition = new Vector3(100, 100, 0);
buttonObject.SendMessage("OnMouseOver");
buttonObject.SendMessage("OnMouseDown");
Input.mousePosition = new Vector3(120, 90, 0);
buttonObject.SendMessage("OnMouseDrag");
buttonObject.SendMessage("OnMouseUp");
buttonObject.SendMessage("OnMouseUpAsButton");
buttonObject.SendMessage("OnMouseDown");
buttonObject.SendMessage("OnMouseUp");
buttonObject.SendMessage("OnMouseUpAsButton");

// The monkey lands on plane A, on plane B, and on plane B again.
foreach (GameObject plane in new[] { planeA, planeB, planeB })
    monkeyObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = plane });

// Two seconds of frames.
Time.deltaTime = 1f / 30;
for (int frame = 1; frame <= 60; frame++)
{
    foreach (GameObject go in scene)
        go.SendMessage("Update");
    foreach (GameObject go in scene)
    {
        string now = Show(go);
        if (now != shown[go])
            Console.WriteLine($"frame {frame}: {go.name}: {now}");
        shown[go] = now;
    }
}

static string Show(GameObject go)
{
    string state = $"scale ({go.transform.localScale.x}, {go.transform.localScale.y})";
    Text text = go.GetComponent<Text>();
    if (text != null)
        state += $", text \"{text.text}\"";
    Rigidbody2D body = go.GetComponent<Rigidbody2D>();
    if (body != null)
        state += $", velocity ({body.velocity.x}, {body.velocity.y})";
    return state;
}
