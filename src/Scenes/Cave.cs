/*
 * Builds the opening cave level: a 2160x960 tilemap filled from the first layer of cave.tmx, a
 * grid collider entity, the player, two scene objects, the HUD entities and a new camera stored in
 * Global.cam. Begin snaps the camera to the player. Update makes the camera follow the player,
 * with both calls reading the scene size and Global.PlayerX/PlayerY. The Forest is the only scene
 * this one hands control to.
 */
using TiledSharp;
using Otter;
using SpaceMonsterRepresent.Util;
using SpaceMonsterRepresent;
using SpaceMonsterRepresent.Entities;
using SpaceMonsterRepresent.Entities.objects;
using SpaceMonsterRepresent.UI;

namespace SpaceMonsterRepresent.Scenes
{
    class Cave : Scene
    {
        public const int _width = 2160;
		public const int _height = 960;

        public Tilemap tilemap;
		public GridCollider grid;

        public Cave() : base()
        {
            // With 16x16 tiles the 2160x960 map is 135 columns by 60 rows, and the grid collider
            // uses the same cell size.
            tilemap = new Tilemap("assets/gfx/map/cave.png", _width, _height, 16, 16);
			grid = new GridCollider(_width, _height, 16, 16);
			// The grid collider has no graphic of its own, so it is wrapped in a bare entity at
			// the origin to be held by the scene.
			var gridEntity = new Entity(0, 0, null, grid, "");
			Add(gridEntity);

            string map = "assets/gfx/map/cave.tmx";
            // LoadWorld writes into the tilemap field, so it must run after the tilemap is created
            // and before the tilemap is added as a graphic.
            this.LoadWorld(map);
            this.AddGraphic(tilemap);
            Global.cam = new Camera(100, 2);

            Global.player = new Player(670, 200);
            Add(new Entities.objects.Pedistal(0, 0));
            Add(new Beam(0, 0));
            Add(Global.player);

            Add(new UIGrid(0,0));
            Add(new Icons(0,0));
            Add(new Life(0,0));
            Add(new RedShirtNumber());
            Add(new HealthNumber());
            Add(new Score());

            // The camera is added after every other entity.
            Add(Global.cam);
        }

        public override void Begin()
        {
            base.Begin();
            Global.cam.adjustToPlayer(Global.GAME.Scene.Width, Global.GAME.Scene.Height,  Global.PlayerX,  Global.PlayerY);
        }

        public override void Update()
        {
            base.Update();

            Global.cam.followPlayer(Global.GAME.Scene.Width, Global.GAME.Scene.Height, Global.PlayerX + 100 , Global.PlayerY + 100);

            // Leaving the right or bottom edge swaps this scene for the Forest.
            if(Global.PlayerX >= Global.GAME.Scene.Width || Global.PlayerY >= Global.GAME.Scene.Height)
            {
                Global.GAME.RemoveScene();
                Global.GAME.AddScene(new Forest());
                // This runs on the Cave instance that was just removed, and it passes the player
                // position from before the switch.
                CenterCamera(Global.PlayerX, Global.PlayerY);
            }
        }

        private void LoadWorld(string map)
        {
            var m = new TmxMap(map);
            for (int x = 0; x < m.Width; ++x)
            {
                for (int y = 0; y < m.Height; ++y)
                {
                    // Tiled stores tiles row by row, so with Width 135 the cell at x=2, y=1 is at
                    // index 1*135+2 = 137.
                    int tile_index = y * m.Width + x;

                    // Tiled gids start at 1 and use 0 for an empty cell, so subtracting 1 gives
                    // the tileset index and an empty cell becomes -1.
                    tilemap.SetTile(x, y, m.Layers[0].Tiles[tile_index].Gid - 1);
                }
            }
        }
    }
}
