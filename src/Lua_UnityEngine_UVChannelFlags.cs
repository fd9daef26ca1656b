/*
 * Adds the four UVChannelFlags values by name to the Lua enum table for
 * UnityEngine.UVChannelFlags, then pops one value to rebalance the Lua stack.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_UVChannelFlags : LuaObject {
	public Lua_UnityEngine_UVChannelFlags() {}
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.UVChannelFlags");
		addMember(l,(int)UnityEngine.UVChannelFlags.UV0,"UV0");
		addMember(l,(int)UnityEngine.UVChannelFlags.UV1,"UV1");
		addMember(l,(int)UnityEngine.UVChannelFlags.UV2,"UV2");
		addMember(l,(int)UnityEngine.UVChannelFlags.UV3,"UV3");
		LuaDLL.lua_pop(l, 1);
	}
}
