// A stand-in for SLua, with only what the generated bindings call, handing the work to a real
// Lua 5.4 through KeraLua.
using System;
using KeraLua;

namespace SLua
{
	public class LuaObject {
		// Leaves on the stack the table at the dotted global path, making each missing one.
		public static void getEnumTable(IntPtr l, string path) {
			Lua lua = Lua.FromIntPtr(l);
			lua.PushGlobalTable();
			foreach (string name in path.Split('.')) {
				if (lua.GetField(-1, name) != LuaType.Table) {
					lua.Pop(1);
					lua.NewTable();
					lua.PushCopy(-1);
					lua.SetField(-3, name);
				}
				lua.Remove(-2);
			}
		}

		public static void addMember(IntPtr l, int value, string name) {
			Lua lua = Lua.FromIntPtr(l);
			lua.PushInteger(value);
			lua.SetField(-2, name);
		}
	}

	public class LuaDLL {
		public static void lua_pop(IntPtr l, int n) {
			Lua.FromIntPtr(l).Pop(n);
		}
	}
}
