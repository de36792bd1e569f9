// The engine's part: the "Menu" scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void Menu()
	{
		GameObject canvas = Obj("Canvas");
		Add<MenuPhotonKapatCS>(Obj("photonkapat", canvas));
		GameObject levels = LevelSelect(canvas);
		// Both screens start hidden, and MainMenu's buttons switch to them.
		GameObject tankSelect = Obj("tanksecekran", canvas, active: false);
		GameObject upgrade = Obj("gelistirmenu", canvas, active: false);
		// Shop runs before MainMenu, so the tank row it returns already exists when MainMenu puts
		// the stand's three tanks under it.
		MainMenu(canvas, levels, tankSelect, upgrade, Shop(tankSelect, upgrade));
	}

	/// <summary>The level select, hidden till PLAY opens it: a page of eight level buttons under their SeviyesayiCS.</summary>
	static GameObject LevelSelect(GameObject canvas)
	{
		GameObject levels = Obj("seviyeler", canvas, active: false);
		GameObject pageObject = Obj("seviyesayfa", levels, active: false);
		Add<SeviyesayiCS>(pageObject, s =>
		{
			s.geribt = Picture("geribt", levels);
			s.ileribt = Picture("ileribt", levels);
		});
		// Add runs the setter at once, so each button takes the current i, 1 to 8, even though the
		// lambda captures the loop variable.
		for (int i = 1; i <= 8; i++)
		{
			GameObject b = Obj("seviye" + i, pageObject);
			Add<SeviyeSecBtCS>(b, s =>
			{
				s.seviyesayi = i;
				s.gereklipuan = 50;
				s.zaman = Label("zaman", b);
				s.seviyead = Label("seviyead", b);
				s.puangerek = Obj("puangerek", b, active: false);
				s.gereklipuanlabel = Label("gereklipuan", s.puangerek);
				s.gerekliyazi = Label("gerekliyazi", s.puangerek);
				s.gizliodulvar = Obj("gizliodulvar", b, active: false);
				// Of the two hidden-reward objects, only gizliodulyok starts active.
				s.gizliodulyok = Obj("gizliodulyok", b);
			});
		}
		// The page is switched on only once all eight buttons have been added and filled.
		pageObject.SetActive(true);
		Add<SeviyeYukleBTCS>(Obj("multiplayerbt", canvas), s => s.yukleseviye = Arena);
		return levels;
	}
}
