/*
 * Publishes AxisConstraint to Lua as an enum table.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_DG_Tweening_AxisConstraint : LuaObject
{
    static public void reg(IntPtr l)
    {
        LuaObject.getEnumTable(l, "DG.Tweening.AxisConstraint");
        LuaObject.addMember(l, 0, "None");
        // Each axis holds its own bit, starting at 2, so X combined with Z gives 2 | 8 = 10.
        LuaObject.addMember(l, 2, "X");
        LuaObject.addMember(l, 4, "Y");
        LuaObject.addMember(l, 8, "Z");
        LuaObject.addMember(l, 16, "W");
        LuaDLL.lua_pop(l, 1);
    }
}
