/*
 * Shows the win image with Global.Score and a prompt, and resets the player reference, eaten
 * count, goal flag and health in Global. Holding Q returns to a new TitleScreen.
 */
using SpaceMonsterRepresent.Util;
using Otter;
using SpaceMonsterRepresent;

namespace SpaceMonsterRepresent.Scenes
{
    class WinScreen :Scene
    {
        public Image winImage = new Image("assets/gfx/winImage.png");
		/// <summary>
		/// Because this is a field initializer, the score in the message is read once, when this
		/// scene is constructed.
		/// </summary>
		public Text winText = new Text("You Win! You managed to ship out " + Global.Score + ",\n to your home planet!", 20);
		public Text enterText =  new Text("Press Q to go back to title screen", 15);

        public WinScreen() : base()
        {
			winImage.ScaleY = .8f;
			AddGraphic(winImage);

			winText.OutlineColor = new Color("ff00ff");
			winText.OutlineThickness = 3;
			winText.CenterOrigin();
			winText.X = Global.GAME.HalfWidth;
			winText.Y = 155;
			AddGraphic(winText);

			enterText.OutlineColor = new Color("ff00ff");
			enterText.OutlineThickness = 2;
			enterText.CenterOrigin();
			// The origin is centred, so this puts the middle of the prompt at the horizontal
			// centre of the screen.
			enterText.X = Global.GAME.HalfWidth;
			enterText.Y = 300;
			AddGraphic(enterText);

			// This constructor leaves Global.Score unchanged and resets only these four values.
			Global.player = null;
            Global.humansEaten = 0;
			Global.isGoal = false;
			Global.playerHealth = 100;
        }

		public override void Update()
        {
            base.Update();

            if(Global.PlayerSession.Controller.Button("q").Down)
            {
                Global.GAME.RemoveScene();
                Global.GAME.AddScene(new TitleScreen());
            }
        }
        
    }
}
