/*
 * Runs the level with two shields and the controller, captures everything written to the console,
 * and expects one circle line, then one logged error. It also expects the first shield to end up
 * hidden.
 */
#:package xunit.v3@4.0.3
#:project ../src/RedrawDJShieldController.csproj
using Celeste;
using Celeste.Mod.DJMapHelper.Entities;
using Celeste.Mod.RedrawBubbleController;
using Microsoft.Xna.Framework;
using Monocle;
using Xunit;

public class ControllerTests {
	[Fact]
	public void RedrawsEachShieldInItsPlace() {
		StringWriter output = new StringWriter();
		// Console output is redirected so that the stubbed Draw.Circle and Logger lines can be
		// compared as one string.
		Console.SetOut(output);
		Level level = new Level();
		Shield moved = new Shield(new Vector2(10, 20));
		moved.Components.Get<Sprite>().Position = new Vector2(1, 2);
		moved.Components.Get<Wiggler>().Value = 0.5f;
		Shield other = new Shield(new Vector2(50, 60));
		// Index 1 holds the Wiggler because the Shield constructor adds its Sprite first.
		other.Components[1] = new Wiggler(1);
		level.Entities.AddRange([moved, other]);
		level.Run(new Module(), new EntityData { Name = "PRILATORRedrawBubbleController/RedrawDJShieldController", Values = { ["drawColor"] = "#ff8000" } });
		// The circle centre {11,22} is the shield position (10,20) plus the sprite offset (1,2),
		// and "#ff8000" gives R 255, G 128, B 0.
		Assert.Equal("circle at {X:11 Y:22} radius 9 colour {R:255 G:128 B:0 A:255} resolution 3\n[PRILATORRedrawBubbleController] Error: Could not find target wiggler.\n", output.ToString());
		Assert.False(moved.Visible);
	}
}
