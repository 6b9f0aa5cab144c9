/*
 * Registers the mod with Everest; loading and unloading do nothing.
 */
using Monocle;

namespace Celeste.Mod.RedrawBubbleController {
	public class Module : EverestModule {
		public override void Load() {

		}
		public override void Unload() {

		}
	}
}
