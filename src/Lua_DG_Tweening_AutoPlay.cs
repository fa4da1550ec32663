/*
 * Publishes the AutoPlay names to Lua as one enum table holding the integers 0 to 3.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_DG_Tweening_AutoPlay : LuaObject
{
    static public void reg(IntPtr l)
    {
        LuaObject.getEnumTable(l, "DG.Tweening.AutoPlay");
        LuaObject.addMember(l, 0, "None");
        LuaObject.addMember(l, 1, "AutoPlaySequences");
        LuaObject.addMember(l, 2, "AutoPlayTweeners");
        LuaObject.addMember(l, 3, "All");
        // Pops the enum table off the Lua stack once all members are added.
        LuaDLL.lua_pop(l, 1);
    }
}
