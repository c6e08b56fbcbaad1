using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	stages menu;
	MenuSwitcher switcher;

	/// <summary>A fresh run: the game's statics as at process start, new prefs, and a menu at build
	/// index 1 holding stages and MenuSwitcher with their controls.</summary>
	public MenuTests()
	{
		foreach (Type t in typeof(stages).Assembly.GetTypes())
			if (t.Namespace == null)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters)
						f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		PlayerPrefs.path = Path.GetTempFileName();
		Engine.Begin(new[] { "start", "menu" }, level =>
		{
			if (level == 0)
				return;
			GameObject ui = new GameObject("menu");
			menu = ui.AddComponent<stages>();
			switcher = ui.AddComponent<MenuSwitcher>();
			foreach (object script in new object[] { menu, switcher })
				foreach (FieldInfo f in script.GetType().GetFields())
				{
					Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
					if (!typeof(dfControl).IsAssignableFrom(type))
						continue;
					Array controls = Array.CreateInstance(type, 7);
					for (int i = 0; i < 7; i++)
					{
						GameObject o = new GameObject(f.Name + i);
						o.transform.parent = ui.transform;
						typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
						dfControl c = (dfControl)o.GetComponent<dfControl>();
						c.IsEnabled = false;
						controls.SetValue(c, i);
					}
					f.SetValue(script, f.FieldType.IsArray ? controls : controls.GetValue(0));
				}
			switcher.levelsPanel.IsVisible = false;
		});
		Engine.Frame(0.02f);
	}

	void OpenMenu()
	{
		Application.LoadLevel(1);
		Engine.Frame(0.02f);
	}

	[Fact]
	public void MenuStartRestoresSavedPositionsAndUnlocksTheirButtons()
	{
		PlayerPrefs.SetInt("stageIs", 1);
		PlayerPrefs.SetInt("Level_Position_1", 2);
		PlayerPrefs.SetInt("Level_Position_2", 1);
		OpenMenu();
		Assert.Equal(2, menu.stage1Pos);
		Assert.True(menu.scene1_PosButtons[2].IsEnabled);
		Assert.True(menu.spriteButtons[0].IsEnabled);
		Assert.True(menu.scene2_PosButtons[1].IsEnabled);
		Assert.False(menu.scene2_PosButtons[2].IsEnabled);
		Assert.False(menu.spriteButtons[1].IsEnabled);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void MenuSwitcherShowsTheLevelsOnlyWhenAskedAndClearsTheFlag(bool fadeLevels)
	{
		MenuSwitcher.fadeLevels = fadeLevels;
		OpenMenu();
		Assert.Equal(fadeLevels, switcher.levelsPanel.IsVisible);
		Assert.Equal(!fadeLevels, switcher.titlePanel.IsVisible);
		Assert.False(MenuSwitcher.fadeLevels);
	}
}
