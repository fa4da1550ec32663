// Stand-in for SLua's runtime, which can't be had here: a small working replacement written from
// the calls of the wrappers, the game classes and the host, on the Lua 5.4 VM of KeraLua.
// A C# callback answers true and its results, or false and a message; the metatables built here
// check that flag in Lua and raise the message with error(), so no Lua error crosses managed frames.
using KeraLua;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using UnityEngine;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr l);

    public class LuaDLL
    {
        public static void lua_pop(IntPtr l, int n)
        {
            Lua.FromIntPtr(l).Pop(n);
        }
    }
}

namespace SLua
{
    using LuaInterface;

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaObject
    {
        // Called with a type table (methods, and {getter, setter} for properties) and the parent
        // type's metatable or nil; gives back the metatable of that type's objects.
        const string metatableChunk = @"
local t, parent = ...
local function check(ok, ...)
    if not ok then error(..., 2) end
    return ...
end
local props, mt = {}, { __cs = true }
for k, v in pairs(t) do
    if type(v) == 'table' then props[k], t[k] = v, nil
    else t[k] = function(...) return check(v(...)) end end
end
function mt.__index(o, k)
    local p = props[k]
    if p and p[1] then return check(p[1](o)) end
    if t[k] ~= nil or not parent then return t[k] end
    return parent.__index(o, k)
end
function mt.__newindex(o, k, v)
    local p = props[k]
    if p and p[2] then return check(p[2](o, v)) end
    if parent then return parent.__newindex(o, k, v) end
    error('no member to set: ' .. tostring(k), 2)
end
return mt";

        // The callbacks handed to Lua, kept from the garbage collector, and the objects pushed to
        // Lua, each under the number that its userdata holds.
        static readonly List<KeraLua.LuaFunction> callbacks = new List<KeraLua.LuaFunction>();
        static readonly List<object> objects = new List<object>();
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>();

        static public void getEnumTable(IntPtr l, string name)
        {
            Lua L = Lua.FromIntPtr(l);
            L.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                L.GetSubTable(-1, part);
                L.Remove(-2);
            }
        }

        static public void addMember(IntPtr l, int value, string name)
        {
            Lua L = Lua.FromIntPtr(l);
            L.PushInteger(value);
            L.SetField(-2, name);
        }

        static public void getTypeTable(IntPtr l, string name)
        {
            Lua L = Lua.FromIntPtr(l);
            L.NewTable();
            L.PushCopy(-1);
            L.SetGlobal(name);
        }

        static public void addMember(IntPtr l, LuaCSFunction function)
        {
            Lua L = Lua.FromIntPtr(l);
            pushFunction(L, function);
            L.SetField(-2, function.Method.Name);
        }

        static public void addMember(IntPtr l, string name, LuaCSFunction getter, LuaCSFunction setter, bool instance)
        {
            Lua L = Lua.FromIntPtr(l);
            L.NewTable();
            if (getter != null)
            {
                pushFunction(L, getter);
                L.RawSetInteger(-2, 1);
            }
            if (setter != null)
            {
                pushFunction(L, setter);
                L.RawSetInteger(-2, 2);
            }
            L.SetField(-2, name);
        }

        static void pushFunction(Lua L, LuaCSFunction function)
        {
            KeraLua.LuaFunction callback = new KeraLua.LuaFunction(function);
            callbacks.Add(callback);
            L.PushCFunction(callback);
        }

        static public void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            Lua L = Lua.FromIntPtr(l);
            L.LoadString(metatableChunk, "=metatable");
            L.Insert(-2);
            if (parent == null)
                L.PushNil();
            else
                L.GetField(LuaRegistry.Index, parent.FullName);
            L.Call(2, 1);
            L.SetField((int)LuaRegistry.Index, self.FullName);
        }

        static public object checkSelf(IntPtr l)
        {
            return toObject(l, 1);
        }

        static object toObject(IntPtr l, int p)
        {
            Lua L = Lua.FromIntPtr(l);
            if (L.IsNil(p))
                return null;
            if (!L.IsUserData(p) || L.GetMetaField(p, "__cs") == LuaType.Nil)
                throw new Exception("argument " + p + ": object expected, got " + L.TypeName(p));
            L.Pop(1);
            return objects[Marshal.ReadInt32(L.ToUserData(p))];
        }

        internal static Lua expect(IntPtr l, int p, LuaType type)
        {
            Lua L = Lua.FromIntPtr(l);
            if (L.Type(p) != type)
                throw new Exception("argument " + p + ": " + type.ToString().ToLower() + " expected, got " + L.TypeName(p));
            return L;
        }

        static public void checkType(IntPtr l, int p, out float v)
        {
            v = (float)expect(l, p, LuaType.Number).ToNumber(p);
        }

        static public void checkType(IntPtr l, int p, out int v)
        {
            v = (int)(expect(l, p, LuaType.Number).ToIntegerX(p) ?? throw new Exception("argument " + p + ": integer expected"));
        }

        static public void checkType(IntPtr l, int p, out bool v)
        {
            v = expect(l, p, LuaType.Boolean).ToBoolean(p);
        }

        static public void checkType(IntPtr l, int p, out string v)
        {
            v = expect(l, p, LuaType.String).ToString(p);
        }

        static public void checkType<T>(IntPtr l, int p, out T v) where T : class
        {
            object o = toObject(l, p);
            v = o as T;
            if (o != null && v == null)
                throw new Exception("argument " + p + ": " + typeof(T).Name + " expected, got " + o.GetType().Name);
        }

        static public void checkEnum<T>(IntPtr l, int p, out T v)
        {
            int i;
            checkType(l, p, out i);
            v = (T)Enum.ToObject(typeof(T), i);
        }

        static public void pushEnum(IntPtr l, int e)
        {
            pushValue(l, e);
        }

        static public void pushValue(IntPtr l, object o)
        {
            Lua L = Lua.FromIntPtr(l);
            switch (o)
            {
                case null: L.PushNil(); break;
                case bool b: L.PushBoolean(b); break;
                case int i: L.PushInteger(i); break;
                case float f: L.PushNumber(f); break;
                case string s: L.PushString(s); break;
                case Vector2 v:
                    L.NewTable();
                    L.PushNumber(v.x);
                    L.SetField(-2, "x");
                    L.PushNumber(v.y);
                    L.SetField(-2, "y");
                    break;
                default: pushObject(L, o); break;
            }
        }

        // A full userdata holding the object's number, with the metatable of its type or of the
        // nearest base type that is registered, else a plain one.
        static void pushObject(Lua L, object o)
        {
            int id;
            if (!ids.TryGetValue(o, out id))
            {
                ids[o] = id = objects.Count;
                objects.Add(o);
            }
            Marshal.WriteInt32(L.NewUserData(sizeof(int)), id);
            if (L.NewMetaTable(typeof(object).FullName))
            {
                L.PushBoolean(true);
                L.SetField(-2, "__cs");
            }
            L.Pop(1);
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                if (L.GetField(LuaRegistry.Index, t.FullName) == LuaType.Table)
                {
                    L.SetMetaTable(-2);
                    return;
                }
                L.Pop(1);
            }
        }

        static public int error(IntPtr l, Exception e)
        {
            pushValue(l, false);
            pushValue(l, e.Message);
            return 2;
        }
    }

    public class LuaDelegation : LuaObject
    {
        static readonly Dictionary<(Type, LuaFunction), Delegate> delegates = new Dictionary<(Type, LuaFunction), Delegate>();

        // A function gives op 0, {"+=", f} op 1 and {"-=", f} op 2; nil gives a null delegate.
        static public int checkDelegate<T>(IntPtr l, int p, out T v) where T : class
        {
            Lua L = Lua.FromIntPtr(l);
            int op = 0;
            if (L.Type(p) == LuaType.Table)
            {
                L.RawGetInteger(p, 1);
                string s = L.ToString(-1);
                op = s == "+=" ? 1 : s == "-=" ? 2 : throw new Exception("argument " + p + ": {\"+=\", f} or {\"-=\", f} expected");
                L.RawGetInteger(p, 2);
                p = L.GetTop();
            }
            v = null;
            if (L.IsNil(p))
                return op;
            expect(l, p, LuaType.Function);
            LuaFunction function = LuaFunction.at(L, p);
            Delegate d;
            if (!delegates.TryGetValue((typeof(T), function), out d))
                delegates[(typeof(T), function)] = d = makeDelegate(typeof(T), function);
            v = (T)(object)d;
            return op;
        }

        // A delegate of the given type whose arguments go to function.call.
        static Delegate makeDelegate(Type type, LuaFunction function)
        {
            ParameterExpression[] parameters = type.GetMethod("Invoke").GetParameters()
                .Select(a => Expression.Parameter(a.ParameterType)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(a => Expression.Convert(a, typeof(object))));
            return Expression.Lambda(type, Expression.Call(Expression.Constant(function), "call", null, args), parameters).Compile();
        }
    }

    public class LuaFunction
    {
        // One LuaFunction for each Lua function, which it keeps alive in the registry.
        static readonly Dictionary<IntPtr, LuaFunction> functions = new Dictionary<IntPtr, LuaFunction>();
        readonly Lua L;
        readonly int reference;

        LuaFunction(Lua L, int reference)
        {
            this.L = L;
            this.reference = reference;
        }

        internal static LuaFunction at(Lua L, int p)
        {
            IntPtr key = L.ToPointer(p);
            LuaFunction function;
            if (!functions.TryGetValue(key, out function))
            {
                L.PushCopy(p);
                functions[key] = function = new LuaFunction(L.MainThread, L.Ref(LuaRegistry.Index));
            }
            return function;
        }

        /// <summary>
        /// Returns nothing and drops the function's results, since PCall asks for none, whereas
        /// SLua's LuaFunction.call returns them to C#.
        /// </summary>
        public void call(params object[] args)
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
            foreach (object a in args)
                LuaObject.pushValue(L.Handle, a);
            LuaState.raise(L, L.PCall(args.Length, 0, 0));
        }
    }

    public class LuaState
    {
        public static LuaState main;
        readonly Lua L = new Lua();

        public LuaState()
        {
            main = this;
        }

        public IntPtr handle
        {
            get { return L.Handle; }
        }

        /// <summary>
        /// Set-only here, while SLua's indexer can also read a global back.
        /// </summary>
        public object this[string name]
        {
            set
            {
                LuaObject.pushValue(L.Handle, value);
                L.SetGlobal(name);
            }
        }

        /// <summary>
        /// Returns nothing and discards the chunk's results, while SLua's doString gives the result
        /// back to C#.
        /// </summary>
        public void doString(string chunk, string chunkName = "chunk")
        {
            raise(L, L.LoadString(chunk, chunkName));
            raise(L, L.PCall(0, 0, 0));
        }

        public LuaFunction getFunction(string name)
        {
            LuaFunction function = L.GetGlobal(name) == LuaType.Function ? LuaFunction.at(L, -1) : null;
            L.Pop(1);
            return function;
        }

        internal static void raise(Lua L, LuaStatus status)
        {
            if (status == LuaStatus.OK)
                return;
            string message = L.ToString(-1);
            L.Pop(1);
            throw new Exception(message);
        }
    }
}
