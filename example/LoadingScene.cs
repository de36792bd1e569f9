// The engine's part: the loading screen "yukle".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void Yukle()
	{
		GameObject canvas = Obj("Canvas");
		GameObject bar = Obj("bar", canvas);
		// Its maxsayi is 1 here, while the skill screen's bar uses 4.
		Add<gelistirgostergebarJS>(bar, b => { b.bar = Picture("dolu", bar); b.maxsayi = 1f; });
		GameObject start = Obj("baslabt", canvas, active: false);
		Add<Button>(start);
		// Program finds the object named "yukleme" and sends it baslafn to start the level, so
		// this name is looked up at run time.
		Add<SeviyeYuklemeJS>(Obj("yukleme", canvas), s =>
		{
			s.barGO = bar;
			s.yuklesonGO = At(Obj("yukleson", canvas), 4f, 0f, 0f);
			s.roketGO = Obj("roket", canvas);
			s.baslaGO = start;
		});
		GameObject info = Obj("bilgi", canvas);
		Add<Text>(info);
		Add<YukelemeBilgiDilCS>(info, s => { s.tryazi = "Yükleniyor"; s.enyazi = "Loading"; });
	}
}
