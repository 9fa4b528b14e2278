/*
 * Builds the forest level: a 4800x3200 tilemap from forest.tmx, a grid collider, then thousands of
 * randomly placed shrubs, bushes, flowers and trees, plus RedShirt and Soldier entities. After
 * those it adds the player, the HUD and a new camera in Global.cam. Unlike Cave, Begin and Update
 * pass fixed 1600x1600 bounds to the camera instead of the scene size. Update has no exit check,
 * so this scene only changes when other code replaces it.
 */
using TiledSharp;
using Otter;
using SpaceMonsterRepresent.Entities;
using SpaceMonsterRepresent.Entities.objects;
using SpaceMonsterRepresent.Entities.humans;
using SpaceMonsterRepresent.UI;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.Scenes
{
    class Forest : Scene
    {
        public const int _width = 4800;
		public const int _height = 3200;

        public Tilemap tilemap;
		public GridCollider grid;

        public Forest() : base()
        {
            tilemap = new Tilemap("assets/gfx/map/grass.png", _width, _height, 16, 16);
			// With 16x16 cells the collider and tilemap are 300 columns by 200 rows.
			grid = new GridCollider(_width, _height, 16, 16);
			var gridEntity = new Entity(0, 0, null, grid, "");
			Add(gridEntity);

            string map = "assets/gfx/map/forest.tmx";
            this.LoadWorld(map);
            this.AddGraphic(tilemap);
            // A new camera replaces the one the Cave left in Global.cam.
            Global.cam = new Camera(100, 2);
            
            Add(new Mountain(40, -10));
            
            Global.player = new Player(100, 100);
            // Each loop written with i <= 1180 runs 1181 times. Positions fall between -140 and
            // 1584 on both axes, so some scenery starts partly off the top-left edge.
            for(int i = 0; i <= 1180; i++)
            { Add(new ShrubColor(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            for(int i = 0; i <= 1180; i++)
            { Add(new FlowerBush(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            // One RedShirt sits at a fixed point. The later loop adds 201 more, spread from 0 to
            // 1600 on each axis.
            Add(new RedShirt(540, 340));
            AddSoldiers();
            for(int i = 0; i <= 200; i++)
            { Add(new RedShirt(Rand.Int(0, 1200 + 400), Rand.Int(0, 1200 + 400))); }
            for(int i = 0; i <= 1180; i++)
            { Add(new Shrub(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            Add(Global.player);
            Add(new Tree(400, 400));
            for(int i = 0; i <= 1180; i++)
            { Add(new Shrub(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            for(int i = 0; i <= 1180; i++)
            { Add(new Bush(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            // This loop adds 81 trees. Together with the five 1181-object loops, that makes 5986
            // scattered scenery entities.
            for(int i = 0; i <= 80; i++)
            { Add(new Tree(Rand.Int(-140, 1184 + 400), Rand.Int(-140, 1184 + 400))); }
            Add(new UIGrid(0,0));
            Add(new Icons(0,0));
            Add(new Life(0,0));
            Add(new RedShirtNumber());
            Add(new HealthNumber());
            Add(new Score());

            Add(Global.cam);
        }

        public override void Begin()
        {
            base.Begin();
            // The 1600x1600 bound matches the area the random humans are spread over, not
            // _width/_height.
            Global.cam.adjustToPlayer(1200 + 400, 1200 + 400,  Global.PlayerX,  Global.PlayerY);
        }

        public override void Update()
        {
            base.Update();

            Global.cam.followPlayer(1200 + 400, 1200 + 400, Global.PlayerX + 100 , Global.PlayerY + 100);
        }

        private void LoadWorld(string map)
        {
            var m = new TmxMap(map);
            for (int x = 0; x < m.Width; ++x)
            {
                for (int y = 0; y < m.Height; ++y)
                {
                    // The indexing is the same row-major lookup as in Cave, here over a
                    // 300-cell-wide map.
                    int tile_index = y * m.Width + x;

                    tilemap.SetTile(x, y, m.Layers[0].Tiles[tile_index].Gid - 1);
                }
            }
        }

        /// <summary>
        /// Only one random point is drawn, so all 101 soldiers are created at the same position.
        /// </summary>
        private void AddSoldiers()
        {
            int randomNum_X = Otter.Rand.Int(0, 1200 + 400);
            int randomNum_Y = Otter.Rand.Int(0, 1200 + 400);

            for(int i = 0; i <= 100; i++)
            { Add(new Soldier(randomNum_X, randomNum_Y)); }
        }
    }
}
