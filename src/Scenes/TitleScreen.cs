/*
 * Shows the title image and prompt, and resets the same Global run state as the end screens. When
 * the "start" button is down, it swaps itself for a new Cave.
 */
using SpaceMonsterRepresent.Util;
using Otter;
using SpaceMonsterRepresent;

namespace SpaceMonsterRepresent.Scenes
{
    class TitleScreen : Scene
    {
        public Image titleImage = new Image("assets/gfx/titleImage.png");
		public Text enterText =  new Text("Press Enter to Play!", 18);

        public TitleScreen() : base()
        {
			titleImage.ScaleY = .8f;
			AddGraphic(titleImage);

			enterText.OutlineColor = new Color("000080");
			enterText.OutlineThickness = 2;
			enterText.CenterOrigin();
			enterText.X = Global.GAME.HalfWidth;
			enterText.Y = 150;
			AddGraphic(enterText);

			// Resetting here as well means every path back to the title starts the next game at
			// 100 health with nothing eaten.
			Global.player = null;
            Global.humansEaten = 0;
			Global.isGoal = false;
			Global.playerHealth = 100;
        }

		public override void Update()
        {
            base.Update();
            if(Global.PlayerSession.Controller.Button("start").Down)
            {
                Global.GAME.RemoveScene();
                // The Cave constructor creates a fresh Player and HUD, which then read the values
                // reset above.
                Global.GAME.AddScene(new Cave());
            }
        }
        
    }
}
