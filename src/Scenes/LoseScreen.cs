/*
 * Shows the loss image with the number of humans eaten and the goal, then resets the player
 * reference, eaten count, goal flag and health in Global. Holding Q replaces this scene with a
 * TitleScreen.
 */
using SpaceMonsterRepresent.Util;
using Otter;
using SpaceMonsterRepresent;

namespace SpaceMonsterRepresent.Scenes
{
    class LoseScreen :Scene
    {
        public Image loseImage = new Image("assets/gfx/loseImage.png");
		/// <summary>
		/// Field initializers run before the constructor body, so this message captures
		/// Global.humansEaten before the reset below sets it to zero.
		/// </summary>
		public Text loseText = new Text("Nice try, you managed to get: " + Global.humansEaten + ",\n out of: " + Global.Goal + ",\n better luck next time!", 20);
		public Text enterText =  new Text("Press Q to go back to title screen", 15);

        public LoseScreen() : base()
        {
			loseImage.ScaleY = .8f;
			AddGraphic(loseImage);

			loseText.OutlineColor = new Color("ff0080");
			loseText.OutlineThickness = 3;
			// Centring the origin makes X = HalfWidth put the middle of the text at the middle of
			// the screen.
			loseText.CenterOrigin();
			loseText.X = Global.GAME.HalfWidth;
			loseText.Y = 155;
			AddGraphic(loseText);

			enterText.OutlineColor = new Color("ff0080");
			enterText.OutlineThickness = 2;
			enterText.CenterOrigin();
			enterText.X = Global.GAME.HalfWidth;
			enterText.Y = 350;
			AddGraphic(enterText);

			// These resets run when the screen is built, so a new run starts at 100 health and
			// zero eaten.
			Global.player = null;
            Global.humansEaten = 0;
			Global.isGoal = false;
			Global.playerHealth = 100;
        }

		public override void Update()
        {
            base.Update();

            // Button().Down is checked every frame, so the switch happens on the first update
            // while Q is held.
            if(Global.PlayerSession.Controller.Button("q").Down)
            {
                Global.GAME.RemoveScene();
                Global.GAME.AddScene(new TitleScreen());
            }
        }
        
    }
}
