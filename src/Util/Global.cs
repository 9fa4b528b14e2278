using Otter;
using SpaceMonsterRepresent.Entities;

namespace SpaceMonsterRepresent.Util
{
    /// <summary>
    /// State shared by the scenes, the player and the HUD; the title, win and lose screens reset the run's part.
    /// </summary>
    class Global
    {
        public static Game GAME;
        public static Session PlayerSession;
        public static Player player;
        public static Camera cam;
        public static float PlayerX;
        public static float PlayerY;
        public static int humansEaten = 0;
        public static int Goal = 50;
        public static bool isGoal = false;
        public static int playerHealth = 100;
        public static int Score = 0;
    }
}
