// The small behaviours and library pieces, each put on an object as the editor would.
using System;
using System.Collections.Generic;
using FullSerializer.Internal;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test ends by destroying what it made, so its objects do not stay in the scene.
/// </summary>
public class BehaviourTests : GameTest
{
	public BehaviourTests(GameFixture game) : base(game) { }

	/// <summary>
	/// c is read after Host.Build returns, so the result is null unless Build runs the set-up
	/// action before returning.
	/// </summary>
	static T Make<T>(Action<T> setUp = null, GameObject parent = null) where T : Component
	{
		T c = null;
		Host.Build(() =>
		{
			GameObject go = new GameObject(typeof(T).Name);
			if (parent != null) go.transform.SetParent(parent.transform, false);
			c = go.AddComponent<T>();
			if (setUp != null) setUp(c);
		});
		return c;
	}

	[Fact]
	public void Fps_counter_shows_the_frames_of_each_interval()
	{
		ut_FPS fps = Make<ut_FPS>(f => f.txtFPS = f.gameObject.AddComponent<Text>());
		// At 0.0625 s a frame, frames 1 to 16 make one second; the text stays "1" through them,
		// then shows 17, every frame counted, on the 17th.
		Frames(1, 0.0625f);
		Assert.Equal("1", fps.txtFPS.text);
		Frames(15, 0.0625f);
		Assert.Equal("1", fps.txtFPS.text);
		Frames(1, 0.0625f);
		Assert.Equal("17", fps.txtFPS.text);
		Object.Destroy(fps.gameObject);
	}

	[Fact]
	public void Cloud_moves_to_its_end_then_starts_again_from_its_start()
	{
		ut_cloudAnimator cloud = Make<ut_cloudAnimator>(c =>
		{
			c.transform.position = new Vector3(10, 0, 0);
			c.startPos = new Vector3(-100, 0, 0);
			c.endPos = new Vector3(110, 0, 0);
			c.speed = 50;
		});
		// Starting at x 10, the cloud is past 50 after 60 frames; by 121 it has reached 110 and
		// restarted from -100.
		Frames(1);
		Frames(59);
		Assert.InRange(cloud.transform.position.x, 50f, 109f);
		Frames(61);
		Assert.InRange(cloud.transform.position.x, -100f, -90f);
		Frames(130);
		Assert.InRange(cloud.transform.position.x, -90f, 109f);
		Frames(130);
		Assert.InRange(cloud.transform.position.x, -100f, -80f);
		Object.Destroy(cloud.gameObject);
	}

	[Fact]
	public void Gradient_colours_vertices_from_bottom_to_top_or_left_to_right()
	{
		ut_Gradient g = Make<ut_Gradient>();
		List<UIVertex> verts = new List<UIVertex>();
		foreach (Vector3 p in new[] { new Vector3(0, 0, 0), new Vector3(50, 100, 0), new Vector3(100, 50, 0) })
			verts.Add(new UIVertex { position = p });
		// Red follows y over the 0 to 100 span: y 50 gives 255 × 0.5 = 127.5, kept in the byte
		// colour as 127.
		g.ModifyVertices(verts);
		Assert.Equal(0, verts[0].color.r);
		Assert.Equal(255, verts[1].color.r);
		Assert.Equal(127, verts[2].color.r);
		g.Offset = 0.5f;
		g.ModifyVertices(verts);
		Assert.Equal(0, verts[2].color.r);
		g.GradientType = ut_Gradient.Type.Horizontal;
		g.Offset = 0f;
		// Horizontal runs the other way in red: x 0 gets 255, x 50 gets 127, x 100 gets 0.
		g.ModifyVertices(verts);
		Assert.Equal(255, verts[0].color.r);
		Assert.Equal(0, verts[2].color.r);
		Assert.Equal(127, verts[1].color.r);
		g.ModifyVertices(new List<UIVertex>());
		g.enabled = false;
		verts[0] = new UIVertex { position = Vector3.zero };
		// Disabled, it leaves a fresh vertex alone, so the default alpha 0 stays.
		g.ModifyVertices(verts);
		Assert.Equal(0, verts[0].color.a);
		Object.Destroy(g.gameObject);
	}

	[Fact]
	public void Auto_deleter_and_disabler_act_on_awake()
	{
		ut_AutoDeleter now = Make<ut_AutoDeleter>(d => d.delay = 0);
		// A destroyed object reads false through UnityEngine.Object's bool conversion, though the
		// C# reference remains.
		Assert.False(now.gameObject);
		ut_AutoDeleter later = Make<ut_AutoDeleter>(d => d.delay = 1);
		Frames(59);
		Assert.True(later.gameObject);
		Frames(2);
		Assert.False(later.gameObject);
		ut_AutoDisabler off = Make<ut_AutoDisabler>();
		GameObject go = off.gameObject;
		Frames(1);
		Assert.False(go.activeSelf);
		Assert.Null(go.GetComponent<ut_AutoDisabler>());
		Object.Destroy(go);
	}

	[Fact]
	public void Anchor_attacher_gives_the_anchor_its_layer_camera()
	{
		GameObject root = new GameObject("anchorForm");
		gl_Layer layer = StartUpScene.layer(root, ELayerType.Gui, 11);
		// The tk2dCameraAnchor is added in setUp, so it exists before the attacher's first frame.
		ut_AnchorAttacher attacher = Make<ut_AnchorAttacher>(a => a.gameObject.AddComponent<tk2dCameraAnchor>(), layer.gameObject);
		GameObject go = attacher.gameObject;
		Frames(1);
		Assert.Same(layer.getCamera(), go.GetComponent<tk2dCameraAnchor>().AnchorCamera);
		Assert.Null(go.GetComponent<ut_AnchorAttacher>());
		Object.Destroy(root);
	}

	[Fact]
	public void Rect_scaler_keeps_the_width_for_a_height_of_1536()
	{
		ut_Rect2DScreenScaler s = Make<ut_Rect2DScreenScaler>();
		try
		{
			Frames(1);
			// Width for height 1536: 1024 × 1536 / 768 = 2048 here, and 1920 × 1536 / 1080 ≈
			// 2730.67 after the resize.
			Assert.Equal(1024f * 2f, s.GetComponent<RectTransform>().sizeDelta.x, 2);
			Host.SetScreenSize(1920, 1080);
			Frames(1);
			Assert.Equal(1920f * 1536f / 1080f, s.GetComponent<RectTransform>().sizeDelta.x, 2);
		}
		finally { Host.SetScreenSize(1024, 768); }
		Object.Destroy(s.gameObject);
	}

	[Fact]
	public void Demo_controllers_spin_by_message_and_reload_the_scene()
	{
		tk2dDemoButtonController spin = Make<tk2dDemoButtonController>();
		spin.SendMessage("SpinLeft");
		// Ten frames of 0.5 s turn it 20°, 4° a second; 2.5 s spinning right take back 10°.
		Frames(10, 0.5f);
		Assert.Equal(20f, spin.transform.eulerAngles.y, 3);
		spin.SendMessage("SpinRight");
		Frames(5, 0.5f);
		Assert.Equal(10f, spin.transform.eulerAngles.y, 3);
		spin.SendMessage("StopSpinning");
		Frames(5, 0.5f);
		Assert.Equal(10f, spin.transform.eulerAngles.y, 3);
		Object.Destroy(spin.gameObject);

		// After Reload the old root reads false while a new demoRoot exists and the main menu form
		// survives the load.
		int demo = Host.RegisterScene("demo", () => new GameObject("demoRoot").AddComponent<tk2dDemoReloadController>());
		Application.LoadLevel(demo);
		Frames(1);
		GameObject first = GameObject.Find("demoRoot");
		first.SendMessage("Reload");
		Frames(1);
		Assert.False(first);
		Assert.NotNull(GameObject.Find("demoRoot"));
		Assert.NotNull(Form("mainMenu"));
		Object.Destroy(GameObject.Find("demoRoot"));
	}

	/// <summary>
	/// Derived gets its interfaces only by inheritance, so the lookups must search base types.
	/// </summary>
	class Base : List<int> { }

	class Derived : Base { }

	[Fact]
	public void Reflection_lookup_finds_interfaces_by_their_definition()
	{
		// An open definition gives the closed interface implemented, a non-generic one matches
		// itself, an absent one gives null, and a closed generic argument throws.
		Assert.Equal(typeof(IList<int>), fsReflectionUtility.GetInterface(typeof(List<int>), typeof(IList<>)));
		Assert.Equal(typeof(ICollection<int>), fsReflectionUtility.GetInterface(typeof(Derived), typeof(ICollection<>)));
		Assert.Equal(typeof(System.Collections.IList), fsReflectionUtility.GetInterface(typeof(Derived), typeof(System.Collections.IList)));
		Assert.Null(fsReflectionUtility.GetInterface(typeof(string), typeof(IDictionary<,>)));
		Assert.Throws<ArgumentException>(() => fsReflectionUtility.GetInterface(typeof(List<int>), typeof(IList<int>)));
	}
}
