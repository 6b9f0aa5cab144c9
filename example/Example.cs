#:project ../src/RedrawDJShieldController.csproj
// The start: a level with two shields and the controller, its drawColor from the first argument.
using Celeste;
using Celeste.Mod.DJMapHelper.Entities;
using Celeste.Mod.RedrawBubbleController;
using Microsoft.Xna.Framework;

Level level = new Level();
level.Entities.Add(new Shield(new Vector2(40, 60)));
level.Entities.Add(new Shield(new Vector2(120, 60)));
EntityData data = new EntityData { Name = "PRILATORRedrawBubbleController/RedrawDJShieldController" };
if (args.Length > 0) {
	data.Values["drawColor"] = args[0];
}
level.Run(new Module(), data);
