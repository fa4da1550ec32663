using SLua;
using UnityEngine;

/// <summary>
/// Turns the engine's mouse messages on its object into events, for C# handlers and for the Lua
/// functions registered by name.
/// </summary>
public class MouseEventMono : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onMouseDown;
    public VoidDelegate onMouseUp;
    public VoidDelegate onHover;
    public VoidDelegate onClick;
    public DragDelegate onDragOver;
    public VoidDelegate onDragEnd;
    // The Lua function names by key: 0 onMouseDown, 1 onMouseUp, 2 onHover, 3 onClick, 4 onDragOver, 5 onDragEnd.
    private readonly string[] luaHandlers = new string[6];
    private Vector3 mousePosition;
    private bool dragged;

    public void RegisterLuaHandler(int key, string luaFunctionName)
    {
        luaHandlers[key] = luaFunctionName;
    }

    private void CallLua(int key, params object[] args)
    {
        LuaFunction function = luaHandlers[key] == null ? null : LuaState.main.getFunction(luaHandlers[key]);
        if (function != null)
        {
            function.call(args);
        }
    }

    // Calls the event's handlers, then the Lua function registered for its key.
    private void Fire(VoidDelegate handler, int key)
    {
        if (handler != null)
        {
            handler(gameObject);
        }
        CallLua(key, gameObject);
    }

    private void OnMouseDown()
    {
        mousePosition = Input.mousePosition;
        dragged = false;
        Fire(onMouseDown, 0);
    }

    private void OnMouseUp()
    {
        Fire(onMouseUp, 1);
        if (dragged)
        {
            Fire(onDragEnd, 5);
        }
    }

    private void OnMouseOver()
    {
        Fire(onHover, 2);
    }

    private void OnMouseUpAsButton()
    {
        Fire(onClick, 3);
    }

    private void OnMouseDrag()
    {
        Vector3 now = Input.mousePosition;
        Vector2 delta = new Vector2(now.x - mousePosition.x, now.y - mousePosition.y);
        mousePosition = now;
        dragged |= delta.x != 0 || delta.y != 0;
        if (onDragOver != null)
        {
            onDragOver(gameObject, delta);
        }
        CallLua(4, gameObject, delta);
    }
}
