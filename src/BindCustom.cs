using System;

namespace SLua
{
    /// <summary>
    /// The bind list that the host hands its Lua state to: each reg builds one type's tables.
    /// </summary>
    public class BindCustom
    {
        static public Action<IntPtr>[] GetBindList()
        {
            return new Action<IntPtr>[]
            {
                Lua_DG_Tweening_AutoPlay.reg,
                Lua_DG_Tweening_AxisConstraint.reg,
                Lua_LabelRunning2.reg,
                Lua_Monkey.reg,
                Lua_MouseEventMono.reg,
            };
        }
    }
}
