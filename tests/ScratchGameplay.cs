using System;
using System.IO;
using AndroidDevice;
using DinkyMouse;
using Xunit;
using Xunit.Abstractions;
namespace Tests
{
	public class ScratchGameplay
	{
		readonly ITestOutputHelper o;
		public ScratchGameplay (ITestOutputHelper o) { this.o = o; }
		[Fact]
		public void Scroll ()
		{
			Device d = new Device (Path.Combine (Path.GetTempPath (), "dm-s-" + Guid.NewGuid ().ToString ("N")));
			if (d.TopActivity is RegisterActivity) d.Execute ("key back");
			MouseApp app = (MouseApp)d.App;
			app.Packages.Find (p => p.Number == 3).Enabled = true;
			d.Execute ("tap BtnPlayGame");
			d.Execute ("item PackageListView 2");
			d.Execute ("item LevelListView 0");
			d.Execute ("frames 10");
			if (d.OpenDialog != null) d.Execute ("tap CloseButton");
			GameView v = app.gameView; Hero h = v.hero;
			Func<string> st = () => $"hero {h.PosCol},{h.PosRow} pos {h.PosX:0.000},{h.PosY:0.000} anim {h.AnimPosX:0.000},{h.AnimPosY:0.000} bullets " + string.Join (";", v.bullets.ConvertAll (b => $"{b.PosCol},{b.PosRow} y{b.PosY:0.000}"));
			o.WriteLine (st ());
			d.Execute ("touch PadButton down 75 130"); d.Execute ("frames 75"); d.Execute ("touch PadButton up 75 130"); d.Execute ("frames 10");
			o.WriteLine (st ());
			// 5 more down, and shoot up
			d.Execute ("touch PadButton down 75 130"); d.Execute ("frames 150"); d.Execute ("touch PadButton up 75 130"); d.Execute ("frames 10");
			o.WriteLine (st ());
			d.Execute ("touch PadButton down 130 75"); d.Execute ("frames 40"); d.Execute ("touch PadButton up 130 75"); d.Execute ("frames 10");
			o.WriteLine (st ());
			d.Execute ("touch PadButton down 20 75"); d.Execute ("frames 40"); d.Execute ("touch PadButton up 20 75"); d.Execute ("frames 10");
			d.Execute ("touch PadButton down 75 20"); d.Execute ("frames 2"); d.Execute ("touch PadButton up 75 20");
			o.WriteLine (st ());
			d.Execute ("touch ShotButton down 5 5"); d.Execute ("frames 1"); d.Execute ("touch ShotButton up 5 5");
			o.WriteLine (st ());
			d.Execute ("touch PadButton down 75 20");
			for (int i = 0; i < 12; i++) { d.Execute ("frames 7"); o.WriteLine (st ()); }
			d.Execute ("touch PadButton up 75 20");
			d.Quit ();
		}
	}
}
