/*
 * Hides each Shield found when the controller wakes and, through a component on the controller,
 * draws a circle of the configured color in its place that shrinks with one of its wigglers.
 */
using Celeste.Mod.DJMapHelper.Entities;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;
using System;
using System.Reflection;

namespace Celeste.Mod.RedrawBubbleController {
	[CustomEntity("PRILATORRedrawBubbleController/RedrawDJShieldController")]
	class RedrawDJShieldController : Entity {
		public readonly Color DrawColor;
		private class RedrawComponent : Component {
			public Shield Shield;
			public RedrawComponent(bool active, bool visible) : base(active, visible) {
			}
			public override void Render() {
				Sprite sprite = this.Shield.Components.Get<Sprite>();
				Wiggler wiggler = null;
				foreach (Wiggler candidate in this.Shield.Components.GetAll<Wiggler>()) {
					// Picks the wiggler whose private increment field is 2; the last match wins.
					if ((float)incrementInfo.GetValue(candidate) == 2f) {
						wiggler = candidate;
					}
				}
				// Without a match, nothing is drawn and an error is logged on every render.
				if(wiggler == null) {
					Logger.Log(LogLevel.Error, "PRILATORRedrawBubbleController", "Could not find target wiggler.");
					return;
				}
				// A wiggler value of 0.5 gives radius 10 - 1 = 9.
				Draw.Circle(this.Shield.Position + sprite.Position, 10 - wiggler.Value * 2, ((RedrawDJShieldController)Entity).DrawColor, 3);
			}
		}
		private static readonly FieldInfo incrementInfo = typeof(Wiggler).GetField("increment", BindingFlags.Instance | BindingFlags.NonPublic);
		public RedrawDJShieldController(EntityData data, Vector2 offset) : base(data.Position + offset) {
			// Expects six hex digits after any leading '#'; further digits are ignored.
			string hex = data.Attr("drawColor", "#ffffff").TrimStart('#');

			// Convert hex values to integers
			int red = Convert.ToInt32(hex.Substring(0, 2), 16);
			int green = Convert.ToInt32(hex.Substring(2, 2), 16);
			int blue = Convert.ToInt32(hex.Substring(4, 2), 16);

			DrawColor = new Color(red, green, blue);
		}
		public override void Awake(Scene scene) {
			scene.Entities.FindAll<Shield>().ForEach(shield => {

				RedrawComponent rdjs = new RedrawComponent(true, true);
				rdjs.Shield = shield;
				// Hidden so only the controller's circle shows.
				shield.Visible = false;
				Add(rdjs);

			});
		}
	}
}
