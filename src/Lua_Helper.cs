/*
 * Exposes three Unity MonoBehaviour types to Lua scripts through SLua: a label tween component, a
 * monkey game object, and a mouse event component. Each wrapper class follows the same pattern. A
 * static callback takes the Lua state pointer, fetches the C# instance with checkSelf, and reads
 * any arguments from the Lua stack. It then calls or assigns the matching member, pushes results,
 * and returns how many values it pushed. Each class's reg method builds that type's Lua table from
 * these callbacks, so reg must run before Lua code can use the type.
 */
using LuaInterface;
using SLua;
using System;
/// <summary>
/// Lua-facing wrapper for LabelRunning2. It forwards method calls and property access from Lua to
/// the component found on the Lua stack. Every callback is static because the native Lua side can
/// only call plain static function pointers.
/// </summary>
public class Lua_LabelRunning2 : LuaObject
{
    /// <summary>
    /// The MonoPInvokeCallback attribute marks the method as callable from native code, which
    /// ahead-of-time compiled Mono targets need before a managed method can be handed to the Lua
    /// runtime as a function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int OnValueUpdate(IntPtr l)
    {
        try
        {
            // For a call written obj:OnValueUpdate(x), Lua puts obj at stack index 1 and x at
            // index 2. checkSelf reads index 1 and returns it as an object, so the cast throws if
            // the Lua value wraps a different type, and the catch block then reports that failure.
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            float v;
            // The argument is read as a float here, while SetValue and ToValue read an int. A Lua
            // call such as obj:OnValueUpdate(0.5) therefore passes 0.5 unchanged to the component.
            checkType(l, 2, out v);
            self.OnValueUpdate(v);
            // Methods with no return value still push true and report one result. Lua always
            // receives a leading status value from these wrappers, whether the call returned
            // anything or not.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Catching here stops a managed exception from unwinding through the native Lua call
            // frame. error(l, e) turns the exception into a Lua-side error and supplies the result
            // count that this callback returns.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Reset(IntPtr l)
    {
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            // Reset and StopTween take no arguments beyond self, so any extra values the Lua
            // caller passes are ignored.
            self.Reset();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetValue(IntPtr l)
    {
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            int v;
            // Index 2 must convert to int. A Lua call obj:SetValue(42) hands 42 to the component,
            // and a value that fails the conversion throws into the catch block below.
            checkType(l, 2, out v);
            self.SetValue(v);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int StopTween(IntPtr l)
    {
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            self.StopTween();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ToValue(IntPtr l)
    {
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // ToValue reads its target the same way as SetValue. The two differ only in which
            // component method receives the int.
            self.ToValue(v);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onFinished(IntPtr l)
    {
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            LabelRunning2.onLuaFuncDelegate v;
            // checkDelegate converts the Lua value at index 2 into an onLuaFuncDelegate and
            // returns an operation code. Code 0 replaces the whole invocation list, code 1 adds v
            // to it, and code 2 removes v from it.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onFinished = v;
            }
            else if (op == 1)
            {
                self.onFinished += v;
            }
            // This check is a separate if rather than another else-if. The three codes are
            // distinct, so only one of the three branches can run for any single call.
            if (op == 2)
            {
                self.onFinished -= v;
            }
            // For any other code, onFinished is left as it was, but the call still reports
            // success.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_RunTime(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            // Getters push the status true first and the property value second, which is why
            // result is 2 here and 1 in the setters. A Lua read of obj.RunTime with RunTime equal
            // to 1.5 therefore leaves true and 1.5 on the stack.
            pushValue(l, true);
            pushValue(l, self.RunTime);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_RunTime(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            float runTime;
            // The new value comes from index 2, since index 1 holds the component itself in a Lua
            // assignment such as obj.RunTime = 2.0.
            checkType(l, 2, out runTime);
            self.RunTime = runTime;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EaseType(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            // The iTween.EaseType enum crosses to Lua as its underlying integer through pushEnum.
            // Lua code therefore sees a number rather than a name.
            pushEnum(l, (int)self.EaseType);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_EaseType(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            iTween.EaseType easeType;
            // checkEnum performs the reverse of pushEnum and reads the value at index 2 back into
            // an iTween.EaseType. A get followed by a set of the same value gives back the
            // original enum member.
            checkEnum(l, 2, out easeType);
            self.EaseType = easeType;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_RunningScale(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.RunningScale);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_RunningScale(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            float runningScale;
            checkType(l, 2, out runningScale);
            self.RunningScale = runningScale;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ScaleTime(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.ScaleTime);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_ScaleTime(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            float scaleTime;
            checkType(l, 2, out scaleTime);
            self.ScaleTime = scaleTime;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TargetLabel(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TargetLabel);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TargetLabel(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            UnityEngine.UI.Text targetLabel;
            // The generic checkType overload reads index 2 as a UnityEngine.UI.Text. Lua must pass
            // a wrapped Text object here, not a plain number or string.
            checkType<UnityEngine.UI.Text>(l, 2, out targetLabel);
            self.TargetLabel = targetLabel;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_DefaultScale(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.DefaultScale);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_DefaultScale(IntPtr l)
    {
        int result;
        try
        {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            float defaultScale;
            checkType(l, 2, out defaultScale);
            self.DefaultScale = defaultScale;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    /// <summary>
    /// Registers every wrapper on the LabelRunning2 type table. The callbacks only become reachable
    /// from Lua once createTypeMetatable has run at the end.
    /// </summary>
    static public void reg(IntPtr l)
    {
        // getTypeTable opens the table named LabelRunning2, which the following addMember calls
        // fill in. The name must match the one Lua scripts use to refer to this type.
        getTypeTable(l, "LabelRunning2");
        // Overloads that take only a callback register plain methods under the callback's own
        // name. For this reason, the wrapper method names must match the Lua-visible names
        // exactly.
        addMember(l, OnValueUpdate);
        addMember(l, Reset);
        addMember(l, SetValue);
        addMember(l, StopTween);
        addMember(l, ToValue);
        // The getter slot is null because only a setter wrapper is defined for onFinished. Lua can
        // assign, add or remove handlers, but the current delegate cannot be read back through
        // this binding.
        addMember(l, "onFinished", null, set_onFinished, true);
        addMember(l, "RunTime", get_RunTime, set_RunTime, true);
        addMember(l, "EaseType", get_EaseType, set_EaseType, true);
        addMember(l, "RunningScale", get_RunningScale, set_RunningScale, true);
        addMember(l, "ScaleTime", get_ScaleTime, set_ScaleTime, true);
        addMember(l, "TargetLabel", get_TargetLabel, set_TargetLabel, true);
        addMember(l, "DefaultScale", get_DefaultScale, set_DefaultScale, true);
        // Passing typeof(UnityEngine.MonoBehaviour) as the parent type links this table to the
        // base type's binding. Members not listed above are looked up there, provided that base
        // binding has been registered.
        createTypeMetatable(l, null, typeof(LabelRunning2), typeof(UnityEngine.MonoBehaviour));
    }
}

//猴子类
public class Lua_Monkey : LuaObject
{
    /// <summary>
    /// Each wrapper below casts the value at stack index 1 to Monkey. The same call conventions
    /// apply as in the label wrapper: a true status value, getters returning two values, and
    /// exceptions routed through error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int OnDie(IntPtr l)
    {
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            self.OnDie();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int DieEffect(IntPtr l)
    {
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            // DieEffect and OnDie share the same shape and differ only in the component method
            // they call.
            self.DieEffect();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int AddForce(IntPtr l)
    {
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            float fx;
            // AddForce reads two floats at indexes 2 and 3. A call obj:AddForce(3.0, 5.0) sets fx
            // to 3.0 and fy to 5.0, and a missing second argument makes the index-3 read throw.
            checkType(l, 2, out fx);
            float fy;
            checkType(l, 3, out fy);
            self.AddForce(fx, fy);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_isGround(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            // A C# bool crosses to Lua as a Lua boolean, so the second returned value is true or
            // false.
            pushValue(l, self.isGround);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_isGround(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            bool isGround;
            // Index 2 must convert to bool for the assignment to happen. A failed conversion
            // throws before isGround changes.
            checkType(l, 2, out isGround);
            self.isGround = isGround;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_isGame(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isGame);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_isGame(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            bool isGame;
            checkType(l, 2, out isGame);
            self.isGame = isGame;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_score(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.score);
            result = 2;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_score(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            int score;
            // The score setter reads an int, so Lua must pass a number that converts to int for
            // the assignment to succeed.
            checkType(l, 2, out score);
            self.score = score;
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_planeEvent(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.PlaneFunc v;
            // This uses the same 0, 1 and 2 operation codes as onFinished, here applied to a
            // Monkey.PlaneFunc delegate on the component.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.planeEvent = v;
            }
            else if (op == 1)
            {
                self.planeEvent += v;
            }
            if (op == 2)
            {
                self.planeEvent -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_gameOverEvent(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.GameOverFunc v;
            // gameOverEvent has its own delegate type, Monkey.GameOverFunc. checkDelegate is
            // called with that type so the Lua function is wrapped to match that signature.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.gameOverEvent = v;
            }
            else if (op == 1)
            {
                self.gameOverEvent += v;
            }
            if (op == 2)
            {
                self.gameOverEvent -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_scoreEvent(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.ScoreFunc v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.scoreEvent = v;
            }
            else if (op == 1)
            {
                self.scoreEvent += v;
            }
            if (op == 2)
            {
                self.scoreEvent -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_airEvent(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.ScoreFunc v;
            // airEvent is typed as Monkey.ScoreFunc, the same delegate type as scoreEvent. A Lua
            // function written for a scoreEvent handler fits this event too.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.airEvent = v;
            }
            else if (op == 1)
            {
                self.airEvent += v;
            }
            if (op == 2)
            {
                self.airEvent -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_groundEvent(IntPtr l)
    {
        int result;
        try
        {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.ScoreFunc v;
            // groundEvent also uses Monkey.ScoreFunc and the same assign, add and remove handling
            // as the other Monkey events.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.groundEvent = v;
            }
            else if (op == 1)
            {
                self.groundEvent += v;
            }
            if (op == 2)
            {
                self.groundEvent -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    /// <summary>
    /// Registers the three Monkey methods and three read-write fields. It also adds five events
    /// that have null getters, so Lua can assign handlers to them but not read them back.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Monkey");
        addMember(l, OnDie);
        addMember(l, DieEffect);
        addMember(l, AddForce);
        addMember(l, "isGround", get_isGround, set_isGround, true);
        addMember(l, "isGame", get_isGame, set_isGame, true);
        addMember(l, "score", get_score, set_score, true);
        addMember(l, "planeEvent", null, set_planeEvent, true);
        addMember(l, "gameOverEvent", null, set_gameOverEvent, true);
        addMember(l, "scoreEvent", null, set_scoreEvent, true);
        addMember(l, "airEvent", null, set_airEvent, true);
        addMember(l, "groundEvent", null, set_groundEvent, true);
        // Monkey is linked to the MonoBehaviour binding as its parent, the same way LabelRunning2
        // is.
        createTypeMetatable(l, null, typeof(Monkey), typeof(UnityEngine.MonoBehaviour));
    }
}

//鼠标点击事件
public class Lua_MouseEventMono : LuaObject
{
    /// <summary>
    /// Reads the int key at index 2 and the function name string at index 3, then passes both to
    /// the component. A call obj:RegisterLuaHandler(1, "onTap") hands over the key 1 and the name
    /// "onTap".
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RegisterLuaHandler(IntPtr l)
    {
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            int key;
            checkType(l, 2, out key);
            string luaFunctionName;
            checkType(l, 3, out luaFunctionName);
            self.RegisterLuaHandler(key, luaFunctionName);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onMouseDown(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            // onMouseDown, onMouseUp, onHover, onClick and onDragEnd all use
            // MouseEventMono.VoidDelegate. A single Lua function can therefore be attached to any
            // of them.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onMouseDown = v;
            }
            else if (op == 1)
            {
                self.onMouseDown += v;
            }
            if (op == 2)
            {
                // Code 2 removes the handler. Removing a handler that was never attached leaves
                // the delegate as it was.
                self.onMouseDown -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onMouseUp(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onMouseUp = v;
            }
            else if (op == 1)
            {
                self.onMouseUp += v;
            }
            if (op == 2)
            {
                self.onMouseUp -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onHover(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onHover = v;
            }
            else if (op == 1)
            {
                self.onHover += v;
            }
            if (op == 2)
            {
                self.onHover -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onClick(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onClick = v;
            }
            else if (op == 1)
            {
                self.onClick += v;
            }
            if (op == 2)
            {
                self.onClick -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onDragOver(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.DragDelegate v;
            // onDragOver is the only event here typed as MouseEventMono.DragDelegate.
            // checkDelegate wraps the Lua function for that signature instead of VoidDelegate.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onDragOver = v;
            }
            else if (op == 1)
            {
                self.onDragOver += v;
            }
            if (op == 2)
            {
                self.onDragOver -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onDragEnd(IntPtr l)
    {
        int result;
        try
        {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.onDragEnd = v;
            }
            else if (op == 1)
            {
                self.onDragEnd += v;
            }
            if (op == 2)
            {
                self.onDragEnd -= v;
            }
            pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = error(l, e);
        }
        return result;
    }

    /// <summary>
    /// Registers RegisterLuaHandler and six write-only delegate members on the MouseEventMono
    /// table, then links the table to the MonoBehaviour binding.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "MouseEventMono");
        addMember(l, RegisterLuaHandler);
        // As with the other events in this file, the getter is null. Lua scripts can set or change
        // these handlers but cannot read them.
        addMember(l, "onMouseDown", null, set_onMouseDown, true);
        addMember(l, "onMouseUp", null, set_onMouseUp, true);
        addMember(l, "onHover", null, set_onHover, true);
        addMember(l, "onClick", null, set_onClick, true);
        addMember(l, "onDragOver", null, set_onDragOver, true);
        addMember(l, "onDragEnd", null, set_onDragEnd, true);
        createTypeMetatable(l, null, typeof(MouseEventMono), typeof(UnityEngine.MonoBehaviour));
    }
}
