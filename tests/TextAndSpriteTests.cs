// Jobs 19 to 21, 23 and 24: localised texts, bitmap font labels, the second part's string tables,
// sprite animation and button feedback, and the scene helpers.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Localised texts, bitmap-font label meshes, sprite and texture animation and small scene helpers,
/// checked through mesh vertices and UVs, texture offsets and transforms after stepped frames.
/// </summary>
public class TextAndSpriteTests : GameTest
{
	// A label as a scene holds it (menu font, 32 units high, anchored at its centre), after its first frame.
	static GameLabelScript Label(string name, string text = null)
	{
		// One frame after creation, so the label has built its mesh before callers read it.
		new_label label = FirstScene.Label(name, null, 0, 0, 3200, 1);
		label.text = text;
		Frames(1);
		return label.GetComponent<GameLabelScript>();
	}

	static Vector3[] Verts(Component c) { return c.GetComponent<MeshFilter>().mesh.vertices; }
	static Vector2[] Uv(Component c) { return c.GetComponent<MeshFilter>().mesh.uv; }

	/// <summary>
	/// Equal to three decimal places.
	/// </summary>
	static void Near(float expected, float actual) { Assert.Equal(expected, actual, 3); }
	/// <summary>
	/// Maps a 0 to 360 Euler angle into -180 to 180, so 355 becomes (355 + 540) % 360 - 180 = -5,
	/// and small turns either way compare as signed values.
	/// </summary>
	static float Turn(float z) { return (z + 540) % 360 - 180; }

	static string Text(string name) { return GameObject.Find(name).GetComponent<GameLabelScript>().text; }

	// The start's mine hint page, opened as the game opens it.
	static GameObject MinePage()
	{
		GameObject page = Object.Instantiate(FirstScene.gamePrefab.GetComponent<c_game>().list10Pref) as GameObject;
		// One frame lets the page's labels take their texts.
		Frames(1);
		return page;
	}

	[Fact]
	public void Job19_EnglishMenuAndHintShowTheirWordsAndF1ToF3SwitchToTheAsianTexts()
	{
		StartGame();
		Assert.Equal(new[] { "PLAY", "NEW GAME", "SCORES", "MORE ", "GAMES" }, new[] { "tplay", "tnewgame", "tscor", "tmoreg", "tmoreg2" }.Select(Text));
		// Four vertices a glyph, so PLAY gives 16.
		Assert.Equal(16, Verts(GameObject.Find("tplay").transform).Length);
		anim_text blink = GameObject.Find("tscoras").GetComponent<anim_text>();
		Assert.Equal(Color.red, blink.text2.renderer.material.color);
		// After four frames the blinking pair has switched over to its red text2.
		Frames(4);
		Assert.False(blink.text1.renderer.enabled);
		Assert.True(blink.text2.renderer.enabled);

		GameObject page = MinePage();
		Assert.Equal("DoodleMine", Text("10tuttit"));
		Assert.Equal("under the sea.", Text("10tut1"));
		// In English the hint title sits at x 0; Russian moves it to -105 in the next test.
		Assert.Equal(0f, GameObject.Find("10tuttit").transform.localPosition.x);
		Object.Destroy(page);

		TextMesh asia = GameObject.Find("playt").GetComponent<TextMesh>();
		// The TextMesh for Asian scripts is empty in English, and F1, F2 and F3 fill it with the
		// Korean, Chinese and Japanese words.
		Assert.Equal("", asia.text);
		Near(1.16f, asia.characterSize);
		Assert.Equal(Color.black, asia.renderer.sharedMaterial.color);
		Host.Key(KeyCode.F1);
		Frames(1);
		Assert.Equal("KOR", localisation.language);
		Assert.Equal("플레이", asia.text);
		Host.Key(KeyCode.F2);
		Frames(1);
		Assert.Equal("开始游戏", asia.text);
		Host.Key(KeyCode.F3);
		Frames(1);
		Assert.Equal("プレイする", asia.text);

		Tap("play");
		Frames(1);
		// After play the menu button's Asian TextMesh has its word while its bitmap label stays
		// empty; ?? guards against a null text.
		Assert.Equal("メニュー", GameObject.Find("tmenuas").GetComponent<TextMesh>().text);
		Assert.Empty(GameObject.Find("menu_button").transform.GetChild(0).GetComponent<GameLabelScript>().text ?? "");
		NoExceptions();
	}

	[Fact]
	public void Job19_RussianDeviceShowsRussianWordsWithCyrillicODrawnAsLatinO()
	{
		Host.systemLanguage = SystemLanguage.Russian;
		StartGame();
		Assert.Equal("RU", localisation.language);
		Assert.Equal("ИГPATЬ", Text("tplay"));
		Assert.Equal(2350f, GameObject.Find("tscor").GetComponent<GameLabelScript>().fontSizeFactor);
		MinePage();
		Assert.Equal("Инопланетная плавающая мина", Text("10tuttit"));
		Assert.Equal(-105f, GameObject.Find("10tuttit").transform.localPosition.x);

		Object.Instantiate(Resources.Load("Prefabs/game_over"));
		Frames(1);
		Component rate = GameObject.Find("trateit33").transform;
		Assert.Equal("Оцени эту игру", Text("trateit33"));
		Vector4 o = prepare_font.menuFont.GetFontCharacter('O').lbrt;
		// The first glyph of the rate text is a Cyrillic О; its UV corners, bottom-left at uv[0]
		// and top-right at uv[2], match the lbrt rectangle of the font's O.
		Assert.Equal(new Vector2(o.x, o.y), Uv(rate)[0]);
		Assert.Equal(new Vector2(o.z, o.w), Uv(rate)[2]);
		NoExceptions();
	}

	[Fact]
	public void GermanDeviceShowsGermanWordsOnGameOver()
	{
		Host.systemLanguage = SystemLanguage.German;
		StartGame();
		Object.Instantiate(Resources.Load("Prefabs/game_over"));
		Frames(1);
		Assert.Equal("SPIEL", Text("tgo"));
		Assert.Equal("SPIELE", Text("tmoreg2"));
		NoExceptions();
	}

	[Fact]
	public void Job20_LabelLaysOutLinesAndMovesThemByAlignmentAndAnchor()
	{
		StartGame();
		GameLabelScript label = Label("two_lines", "AB\nC");
		Vector3[] v = Verts(label);

		// AB and C give three quads, 12 vertices; A is 32 times its ratio wide, and C, vertices 8
		// to 11, starts 32 lower at the same x as A.
		Assert.Equal(12, v.Length);
		Near(32 * prepare_font.menuFont.GetFontCharacter('A').ratio, v[3].x - v[0].x);
		Near(v[0].y - 32, v[8].y);
		Near(v[0].x, v[8].x);
		// The anchor is the centre, so the mesh reaches as far below and left of 0 as above and
		// right of it.
		Near(-v.Max(p => p.x), v.Min(p => p.x));
		Near(-v.Max(p => p.y), v.Min(p => p.y));

		label.SetAlignment(TextAlignment.Right);
		v = Verts(label);
		// Right alignment puts B's right edge, v[7], and C's, v[11], at the same x while the block
		// stays centred.
		Near(v[7].x, v[11].x);
		Near(-v.Max(p => p.x), v.Min(p => p.x));
		// Aligned again, each line moves from where it stands.
		label.SetAlignment(TextAlignment.Center);
		label.SetAlignment(TextAlignment.Center);
		v = Verts(label);
		// Centred lines have equal sums of left and right edges: A's v[0] plus B's v[7] against
		// C's v[8] plus v[11].
		Near(v[0].x + v[7].x, v[8].x + v[11].x);
		label.SetAlignment(TextAlignment.Right);
		Near(v[7].x, Verts(label)[11].x);
		// New text keeps the last alignment, so C's right edge v[3] meets B's v[11].
		label.SetText("C\nAB");
		v = Verts(label);
		Near(v[3].x, v[11].x);

		// Anchor (0, 1) is the top-left corner: the mesh starts at x 0 and ends at y 0.
		label.SetAnchor(new Vector2(0, 1));
		v = Verts(label);
		Near(0, v.Min(p => p.x));
		Near(0, v.Max(p => p.y));

		label.GetComponent<new_label>().setText("A#B");
		// A#B gives two quads, so '#' adds no glyph.
		Assert.Equal(8, Verts(label).Length);

		label.Destroy();
		Frames(1);
		// After a frame enable is off and the object is gone.
		Assert.False(label.enable);
		Assert.Null(GameObject.Find("two_lines"));
		NoExceptions();
	}

	[Fact]
	public void GlyphTableWithMoreCharsThanSymsStaysUnloadedAndUnevenReplacementSetReplacesNothing()
	{
		string menu = File.ReadAllText(Path.Combine(Host.resourcesPath, "Font", "font_menu.xml"));
		string png = Path.Combine(Host.resourcesPath, "Font", "font_menu_img.png");
		string dir = Path.Combine(dataDir, "Resources"), saved = Host.resourcesPath;
		Directory.CreateDirectory(Path.Combine(dir, "Font"));
		File.Copy(png, Path.Combine(dir, "Font", "font_menu_img.png"));
		// bad.xml gets one extra '#' in its character list, so characters outnumber records;
		// odd.xml's replacement source gets a second letter, so source and target differ in
		// length.
		File.WriteAllText(Path.Combine(dir, "Font", "bad.xml"), menu.Replace("ё“\">", "ё“#\">"));
		File.WriteAllText(Path.Combine(dir, "Font", "odd.xml"), menu.Replace("from=\"О\"", "from=\"ОХ\""));
		// Host.resourcesPath points at the copies only inside the try, and finally puts it back
		// for the other tests.
		Host.resourcesPath = dir;
		try
		{
			LocalizableFont bad = new LocalizableFont("bad", "Font/");
			LocalizableFont odd = new LocalizableFont("odd", "Font/");

			// The mismatched table loads no glyph at all, while the uneven replacement set only
			// loses its replacement: A still loads and the RU lookup of О gives null.
			Assert.Null(bad.GetFontCharacter('A'));
			Assert.Contains("Error: number of characters do not match the number of records about them", Host.log);
			Assert.NotNull(odd.GetFontCharacter('A'));
			Assert.Null(odd.GetFontCharacter('О', LocalizationLang.RU));
			Assert.Contains("Error: number of replacement characters is different", Host.log);
		}
		finally { Host.resourcesPath = saved; }
	}

	[Fact]
	public void Job21_LocalizationGivesEnglishTextsToLabelsAndStaysOneInstance()
	{
		StartGame();
		Localization loc = Localization.GetInstance();

		Assert.Same(FirstScene.loader.GetComponent<Localization>(), loc);
		Assert.Equal("Tap to", loc.GetText("tts"));
		Assert.Equal("", loc.GetText("no_such_key"));

		GameObject second = FirstScene.Make("second", null, 0, 0, 0, typeof(Localization));
		Frames(1);
		// A second Localization is destroyed within a frame along with its object, and GetInstance
		// keeps returning the first.
		Assert.True(second == null);
		Assert.Same(loc, Localization.GetInstance());

		GameLabelScript label = Label("kills");
		label.SetLocalizationText("tkills");
		Assert.Equal("KILLS", label.text);
		// KILLS gives five quads, 20 vertices; an unknown key leaves the label text empty and its
		// mesh with no vertices.
		Assert.Equal(20, Verts(label).Length);
		label.SetLocalizationText("no_such_key");
		Assert.Empty(Verts(label));
		NoExceptions();
	}

	[Fact]
	public void DocumentsPathIsBesideTheAppFolderAndKeptOnceFound()
	{
		Host.dataPath = "/A/B/App/Data";
		// Two folders up from dataPath, plus Documents/: /A/B/App/Data gives /A/B/Documents/.
		Assert.Equal("/A/B/Documents/", Global.GetDocumentsPath());
		Host.dataPath = "/X/Y/Z/Data";
		// The first result is kept, so a later change of dataPath is ignored.
		Assert.Equal("/A/B/Documents/", Global.GetDocumentsPath());
	}

	[Fact]
	public void Job23_PressedButtonGrowsAndTurnsThenEasesBackWhenLeft()
	{
		StartGame();
		Transform play = GameObject.Find("play").transform;

		Host.Press(512, 384);
		Frames(10);
		// After ten frames of holding, play has grown to about 1.14 and turned to between -5 and
		// -4 degrees.
		Assert.InRange(play.localScale.x, 1.12f, 1.16f);
		Assert.InRange(Turn(play.eulerAngles.z), -5f, -4f);

		Host.MoveTo(900, 200);
		Frames(12);
		// Moved off the button before the release, it eases back to scale 1 and the menu stays, so
		// no play starts.
		Host.Release();
		Frames(1);
		Assert.Equal(1f, play.localScale.x);
		Assert.NotNull(GameObject.Find("menu"));
		NoExceptions();
	}

	[Fact]
	public void Job23_BirdSentFromTheLeftCarriesAMirroredQuad()
	{
		PlayLevel(2);
		c_sprite bird = null;
		// Allows up to 900 frames for a bird to appear left of centre.
		for (int i = 0; i < 900 && bird == null; i++)
		{
			Frames(1);
			bird = Object.FindObjectsOfType(typeof(c_sprite)).Cast<c_sprite>().FirstOrDefault(s => s.name.StartsWith("bird") && s.transform.localPosition.x < 0);
		}
		MeshFilter filter = bird.GetComponent<MeshFilter>();

		Frames(1);

		// leftRightSide 1 flips the UVs sideways, uv[0] to (1, 0) and uv[2] to (0, 1), while the
		// quad keeps its size, its top-right at half the sprite size.
		Assert.Equal(1, bird.leftRightSide);
		Assert.Equal(new Vector2(1, 0), filter.mesh.uv[0]);
		Assert.Equal(new Vector2(0, 1), filter.mesh.uv[2]);
		Assert.Equal(new Vector3(bird.size.x / 2, bird.size.y / 2, 0), filter.mesh.vertices[2]);
		NoExceptions();
	}

	[Fact]
	public void Job23_SimpleAnimStepsFramesAndMovesBySpriteWidthAtTheLoopFrame()
	{
		GameObject wave = FirstScene.Make("wave", null, 0, 0, 0, typeof(c_sprite), typeof(simple_anim));
		FirstScene.Sprite(wave);
		wave.GetComponent<c_sprite>().size = new Vector2(40, 20);
		simple_anim anim = wave.GetComponent<simple_anim>();
		// frame_quantity 3 and a 0.12 second delay give a step about every four frames at 30
		// frames a second; the splash, set to play once, is gone by frame 9.
		anim.frame_quantity = 3;
		anim.delay = 0.12f;
		anim.timer1 = false;
		anim.move = 1;
		GameObject splash = FirstScene.Make("splash", null, 0, 0, 0, typeof(simple_anim));
		FirstScene.Sprite(splash);
		splash.GetComponent<simple_anim>().timer1 = false;
		splash.GetComponent<simple_anim>().delay = 0.12f;
		splash.GetComponent<simple_anim>().once = true;

		Frames(1);
		// A 40 by 20 sprite becomes a quad centred on its origin, with vertices bottom-left,
		// top-left, top-right, bottom-right.
		Assert.Equal(new[] { new Vector3(-20, -10, 0), new Vector3(-20, 10, 0), new Vector3(20, 10, 0), new Vector3(20, -10, 0) }, Verts(wave.transform));
		Assert.Equal(new Vector2(0, 0), Uv(wave.transform)[0]);

		Frames(3);
		// x moves by the sprite's 40 width on the first step and again on the step where the
		// offset returns to 0, reaching 80 by frame 16.
		Assert.Equal(40f, wave.transform.localPosition.x);
		Frames(4);
		Near(1 / 3f, wave.renderer.material.mainTextureOffset.x);
		Assert.True(splash == null);
		Frames(4);
		Near(2 / 3f, wave.renderer.material.mainTextureOffset.x);
		Assert.Equal(40f, wave.transform.localPosition.x);
		Frames(4);
		Assert.Equal(0f, wave.renderer.material.mainTextureOffset.x);
		Assert.Equal(80f, wave.transform.localPosition.x);
		NoExceptions();
	}

	[Fact]
	public void Job23_GridAnimatorsWalkRowsThenColumnsAndCountFrames()
	{
		StartGame();
		GameObject hose = FirstScene.Make("hose", null, 0, 0, 0, typeof(complex_anim), typeof(complexanimevents));
		FirstScene.Sprite(hose);
		complex_anim anim = hose.GetComponent<complex_anim>();
		anim.frameMas = new Vector2(2, 2);
		anim.delay = 0;
		anim.free = false;
		anim.frame_quantity = 12;
		hose.GetComponent<complexanimevents>().anim = anim;
		Material[] mats = { new Material(Shader.Find("SimpleAlpha")), new Material(Shader.Find("SimpleAlpha")) };
		c_material_animator both = FirstScene.Make("wreck", null, 0, 0, 0, typeof(c_material_animator)).GetComponent<c_material_animator>();
		both.mat = mats;
		both.frameMas = new Vector2(2, 2);
		both.delay = 0;
		both.free = false;
		both.autoDestroy = true;
		both.frame_quantity = 3;

		Frames(1);
		// A 2 by 2 grid starts at the top-left cell, offset (0, 0.5), and moves along the row to
		// (0.5, 0.5); c_material_animator sets the same offsets on both of its materials.
		Assert.Equal(new Vector2(0, 0.5f), hose.renderer.material.mainTextureOffset);
		Assert.Equal(new Vector2(0, 0.5f), mats[1].mainTextureOffset);
		Frames(2);
		Assert.Equal(new Vector2(0.5f, 0.5f), hose.renderer.material.mainTextureOffset);
		Assert.Equal(new Vector2(0.5f, 0.5f), mats[0].mainTextureOffset);
		// autoDestroy with 3 frames removes the animator's object within three frames.
		Assert.True(both == null);

		Frames(30);
		// Within 30 more frames complexanimevents plays one dolphine one-shot.
		Assert.Single(load.dolphine.oneShots);
		NoExceptions();
	}

	[Fact]
	public void Job23_SmoothRotationTurnsToItsAngleAndBackOnSetRot()
	{
		c_smooth_rotation turn = FirstScene.Make("page", null, 0, 0, 0, typeof(c_smooth_rotation)).GetComponent<c_smooth_rotation>();
		turn.speed = 140;
		turn.distAngle = 70;
		turn.timer1 = false;

		Frames(9);
		// At 140 degrees a second and 30 frames a second, 9 frames give 8 steps, 37.33 degrees,
		// because the first frame does not turn.
		Near(8 * 140 / 30f, turn.transform.localEulerAngles.z);
		Frames(21);
		// By 30 frames it has stopped at 70.
		Near(70, turn.transform.localEulerAngles.z);

		turn.setRot(-70, -140);
		// setRot(-70, -140) turns it back by 70 at the same rate, to 0.
		Frames(30);
		Near(0, Turn(turn.transform.localEulerAngles.z));
		NoExceptions();
	}

	[Fact]
	public void Job24_ObjectMassRegistersMenuAndGameByNameWithoutClone()
	{
		StartGame();
		Assert.Equal("menu", FirstScene.menu.name);
		Assert.Same(FirstScene.menu, object_mass.mas["menu"]);

		Tap("play");

		Assert.Equal("game", c_game.obj.name);
		Assert.Same(c_game.obj, object_mass.mas["game"]);
		Assert.Same(c_game.obj, GameObject.Find("game"));
		NoExceptions();
	}

	[Fact]
	public void ObjectMassKeepsTheLatestOfANameAndDisablesItselfOrItsTree()
	{
		GameObject first = null, all = null;
		Host.LoadScene(() =>
		{
			first = FirstScene.Make("shade", null, 0, 0, 0, typeof(object_mass));
			first.GetComponent<object_mass>().needDisable = true;
			FirstScene.Make("child", first.transform, 0, 0, 0);
			all = FirstScene.Make("shade", null, 0, 0, 0, typeof(object_mass));
			all.GetComponent<object_mass>().needDisable = all.GetComponent<object_mass>().allDisable = true;
			FirstScene.Make("child", all.transform, 0, 0, 0);
		});

		// The later of two objects named shade takes the name; needDisable turns each off at load,
		// and only allDisable turns its children off too, so activating that parent again leaves
		// its child off.
		Assert.Same(all, object_mass.mas["shade"]);
		Assert.False(first.active);
		Assert.False(all.active);
		first.active = all.active = true;
		Assert.True(first.transform.GetChild(0).gameObject.active);
		Assert.False(all.transform.GetChild(0).gameObject.active);
	}

	[Fact]
	public void ScreenEdgeHelpersPlaceSpritesByTheirSizeAndWidthScaleFollowsTheScreen()
	{
		StartGame();
		GameObject Edge(float y, System.Type helper)
		{
			GameObject go = FirstScene.Make("edge", null, 0, y, 0, typeof(c_sprite), helper);
			FirstScene.Sprite(go);
			go.GetComponent<c_sprite>().size = new Vector2(100, 60);
			return go;
		}
		GameObject left = Edge(10, typeof(left_side)), right = Edge(10, typeof(left_side));
		left.GetComponent<left_side>().width = right.GetComponent<left_side>().width = -1;
		left.GetComponent<left_side>().left = true;
		GameObject top = Edge(0, typeof(up_side)), bottom = Edge(0, typeof(up_side));
		bottom.GetComponent<up_side>().down = true;
		GameObject bar = FirstScene.Make("bar", null, 0, 0, 0, typeof(c_width_scale));

		Frames(1);

		// Half the view is 512 wide and 384 high: a 100 wide sprite at the left edge sits at -512
		// + 50 = -462, a 60 high one at the top at 384 - 30 = 354, and c_width_scale gives 512 /
		// 384.
		Assert.Equal(new Vector3(-462, 10, 0), left.transform.localPosition);
		Assert.Equal(462f, right.transform.localPosition.x);
		Assert.Equal(354f, top.transform.localPosition.y);
		Assert.Equal(-354f, bottom.transform.localPosition.y);
		Near(512 / 384f, bar.transform.localScale.x);
		NoExceptions();
	}

	[Fact]
	public void PointAndMeshStoresKeepTheFirstOfANameAndHandItOn()
	{
		GameObject points = FirstScene.Make("points", null, 100, 0, 0, typeof(cost_point_mass));
		FirstScene.Make("p1", points.transform, 10, 5, 0);
		GameObject first = FirstScene.Make("wave", null, 0, 0, 0);
		FirstScene.Sprite(first);
		first.AddComponent<mesh_store>();
		Mesh wave = first.GetComponent<MeshFilter>().mesh;
		GameObject twin = FirstScene.Make("wave", null, 0, 0, 0);
		FirstScene.Sprite(twin);
		twin.AddComponent<mesh_store>();
		GameObject user = FirstScene.Make("wave", null, 0, 0, 0);
		FirstScene.Sprite(user);
		user.AddComponent<testmash>();

		Frames(1);

		// cost_point_mass stores each child's position under its name, 100 + 10 and 5 here, and
		// destroys its holder; the first mesh_store of a name keeps its mesh, a second is
		// destroyed, and testmash takes the stored mesh.
		Assert.True(points == null);
		Assert.Equal(new Vector3(110, 5, 0), cost_point_mass.coastCoords["p1"]);
		Assert.Same(wave, mesh_store.store["wave"]);
		Assert.True(twin == null);
		Assert.Same(wave, user.GetComponent<MeshFilter>().mesh);

		// The holder loaded again takes its new places; the mesh's first keeper stays.
		points = FirstScene.Make("points", null, 200, 0, 0, typeof(cost_point_mass));
		FirstScene.Make("p1", points.transform, 10, 5, 0);
		Frames(1);
		Assert.Equal(new Vector3(210, 5, 0), cost_point_mass.coastCoords["p1"]);
		Assert.True(first != null);
		NoExceptions();
	}

	[Fact]
	public void DisableOnStartWaitsForTheGameAndDestroyedObjectSpawnsItsPrefabInPlace()
	{
		StartGame();
		GameObject tip = FirstScene.Make("tip", null, 0, 0, 0, typeof(disable_on_start));
		// disable_on_start turns the object off at once; activated during the game it turns off
		// again on its first frame and stays on the second time.
		Assert.False(tip.active);
		Tap("play");
		tip.SetActiveRecursively(true);
		Frames(1);
		Assert.False(tip.active);
		tip.SetActiveRecursively(true);
		Frames(1);
		Assert.True(tip.active);

		Host.Prefab("Prefabs/splash");
		GameObject boom = FirstScene.Make("boom", c_game.obj.transform, 30, 40, -5, typeof(c_ondestroy_func));
		boom.transform.localScale = new Vector3(2, 2, 1);
		boom.GetComponent<c_ondestroy_func>().instObjName = "splash";
		boom.GetComponent<c_ondestroy_func>().free = false;
		FirstScene.Make("quiet", null, 0, 0, 0, typeof(c_ondestroy_func)).GetComponent<c_ondestroy_func>().instObjName = "null";
		Object.Destroy(boom);
		Object.Destroy(GameObject.Find("quiet"));
		Frames(1);

		GameObject splash = GameObject.Find("splash(Clone)");
		Assert.Equal(c_game.obj.transform, splash.transform.parent);
		// The spawned prefab takes the destroyed object's parent, local position and scale.
		Assert.Equal(new Vector3(30, 40, -5), splash.transform.localPosition);
		Assert.Equal(new Vector3(2, 2, 1), splash.transform.localScale);
		// instObjName "null" spawns nothing, so exactly one splash exists afterwards.
		Assert.Single(Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>(), t => t.name == "splash(Clone)");
		NoExceptions();
	}
}
