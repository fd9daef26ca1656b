/*
 * Drives pieces as Unity's event system would and checks where they land: each test gets a fresh
 * board from the constructor, Piece sets a piece in the tray row and sends it Start, and Drag and
 * Swipe feed pointer input through the engine's static Input and Event state. Column c, row r is
 * local pixel ((c − 5)·64, (r − 5.5)·64) from the board's centre.
 */
using KeraLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests share the engine's static pointer one at a time.
public class ChessTests {

	// A new board; its centre sits at screen pixel (320, 352).
	public ChessTests()
	{
		GameObject board = new GameObject("BackGround");
		board.AddComponent<Background>();
		board.transform.localPosition = new Vector3(320, 352, 0);
	}

	static T Piece<T>(float column) where T : Chess, new()
	{
		GameObject piece = new GameObject("piece");
		piece.transform.parent = GameObject.Find("BackGround").transform;
		// At y −352 the piece is in row 0, the tray, by Background's y/64 + 5.5.
		piece.transform.localPosition = new Vector3((column - 5) * 64, -352, 0);
		piece.AddComponent<AudioSource>();
		piece.AddComponent<Image>();
		T chess = piece.AddComponent<T>();
		piece.SendMessage("Start");
		return chess;
	}

	// As Unity's event trigger does, to the cell's centre.
	static void Drag(Chess chess, float column, float row)
	{
		chess.gameObject.SendMessage("OnPointDown");
		Input.mousePosition = new Vector3(320 + (column - 5) * 64, 352 + (row - 5.5f) * 64, 0);
		chess.gameObject.SendMessage("OnPointDrag");
		chess.gameObject.SendMessage("LateUpdate");
		chess.gameObject.SendMessage("OnPointUp");
	}

	static void AssertOn(Chess chess, float column, float row)
	{
		Assert.Equal(new Vector2(column, row), chess.pos);
		Assert.Equal(new Vector3((column - 5) * 64, (row - 5.5f) * 64, 0), chess.transform.localPosition);
	}

	[Fact]
	public void PieceLandsStepsAndIsSentBackFromATakenCell()
	{
		Chess first = Piece<Chess>(5);
		Drag(first, 5, 5);
		AssertOn(first, 5, 5);
		Drag(first, 7, 5);
		// The test expects a drag of two columns to move the piece only one column, to column 6.
		AssertOn(first, 6, 5);

		Chess second = Piece<Chess>(3);
		Drag(second, 6, 5);
		// Cell (6, 5) is held by the first piece, so the test expects the second to go back to its
		// tray cell (3, 0) with its sound playing.
		AssertOn(second, 3, 0);
		Assert.True(second.GetComponent<AudioSource>().isPlaying);
		Drag(second, 5, 5);
		AssertOn(second, 5, 5);
	}

	[Fact]
	public void SoldierStepsStraightAndIgnoresInputOnceFaded()
	{
		Bin bin = Piece<Bin>(5);
		Drag(bin, 5, 5);
		Drag(bin, 7, 6);
		AssertOn(bin, 6, 5);

		bin.GetComponent<Image>().color = new Color { a = 0.5f };
		Drag(bin, 4, 5);
		AssertOn(bin, 6, 5);
	}

	[Fact]
	public void GeneralIsPlacedOnceThenStays()
	{
		Jiang jiang = Piece<Jiang>(5);
		Drag(jiang, 5, 1);
		AssertOn(jiang, 5, 1);
		Drag(jiang, 5, 2);
		AssertOn(jiang, 5, 1);
	}

	[Fact]
	public void SwipeStepsThePieceTheWayItGoes()
	{
		Chess chess = Piece<Chess>(5);
		Drag(chess, 5, 5);
		GameObject select = new GameObject("Select");
		select.transform.parent = chess.transform;
		select.AddComponent<Select>();

		// The first swipe adds 40 to x and is expected to move the piece one column on. The second
		// takes 40 from y and is expected to raise the row from 5 to 6.
		Swipe(select, 140, 100);
		AssertOn(chess, 6, 5);
		Swipe(select, 100, 60);
		AssertOn(chess, 6, 6);
	}

	static void Swipe(GameObject select, float x, float y)
	{
		Event.current.type = EventType.MouseDown;
		Event.current.mousePosition = new Vector2(100, 100);
		select.SendMessage("OnGUI");
		Event.current.type = EventType.MouseUp;
		Event.current.mousePosition = new Vector2(x, y);
		select.SendMessage("OnGUI");
	}

	[Fact]
	public void RegisteredFlagsAreReadFromLua()
	{
		using (Lua lua = new Lua())
		{
			// UnityEngine already holds Other = 16, and the expected "124816" ends with it, so reg
			// must add to that table rather than replace it.
			lua.DoString("UnityEngine = { Other = 16 }");
			int top = lua.GetTop();
			Lua_UnityEngine_UVChannelFlags.reg(lua.Handle);
			Assert.Equal(top, lua.GetTop());
			lua.DoString("local f = UnityEngine.UVChannelFlags return f.UV0 .. f.UV1 .. f.UV2 .. f.UV3 .. UnityEngine.Other");
			Assert.Equal("124816", lua.ToString(-1));
		}
	}
}
