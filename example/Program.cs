// The start: does the engine's part for one soldier on the board, then the Lua part.
using System;
using KeraLua;
using UnityEngine;
using UnityEngine.UI;

// The board's centre is at screen pixel (320, 352); a cell is 64 pixels.
GameObject board = new GameObject("BackGround");
board.AddComponent<Background>();
board.transform.localPosition = new Vector3(320, 352, 0);

GameObject soldier = new GameObject("Bin");
soldier.transform.parent = board.transform;
// At local y −352 the soldier starts in row 0, the tray, since Background maps y to y/64 + 5.5 =
// −5.5 + 5.5.
soldier.transform.localPosition = new Vector3(0, -352, 0);
soldier.AddComponent<AudioSource>();
soldier.AddComponent<Image>();
Bin bin = soldier.AddComponent<Bin>();
soldier.SendMessage("Start");

// The calls follow a drag's order: press, move the pointer, drag, late update, release.
soldier.SendMessage("OnPointDown");
// Screen (320, 192) is 160 pixels below the board's centre, which is column 5, row −160/64 + 5.5 =
// 3.
Input.mousePosition = new Vector3(320, 192, 0);
soldier.SendMessage("OnPointDrag");
soldier.SendMessage("LateUpdate");
soldier.SendMessage("OnPointUp");
Console.WriteLine("dragged to column " + bin.pos.x + ", row " + bin.pos.y);

GameObject select = new GameObject("Select");
select.transform.parent = soldier.transform;
select.AddComponent<Select>();
Event.current.type = EventType.MouseDown;
Event.current.mousePosition = new Vector2(100, 100);
// A press at x 100 and a release at x 140 make a 40-pixel swipe right, passed to Select through
// the shared static Event.current.
select.SendMessage("OnGUI");
Event.current.type = EventType.MouseUp;
Event.current.mousePosition = new Vector2(140, 100);
select.SendMessage("OnGUI");
Console.WriteLine("swiped right to column " + bin.pos.x + ", row " + bin.pos.y);

using (Lua lua = new Lua())
{
	Lua_UnityEngine_UVChannelFlags.reg(lua.Handle);
	lua.DoString("return UnityEngine.UVChannelFlags.UV2");
	// The chunk's return value stays on top of the Lua stack, where ToInteger(-1) reads it.
	Console.WriteLine("Lua reads UnityEngine.UVChannelFlags.UV2 = " + lua.ToInteger(-1));
}
