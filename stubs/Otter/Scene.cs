// A plain stand-in for the Otter 2D framework (not served here): scenes and the entities in them, updated once a
// frame by Game.Start, and printed as text instead of drawn.
using System;
using System.Collections.Generic;

namespace Otter
{
    public class Scene
    {
        public int Width, Height;
        public float CameraX, CameraY;
        public IEnumerable<Entity> Entities => entities;

        private readonly List<Entity> entities = new List<Entity>();
        private readonly List<Entity> adding = new List<Entity>();
        private readonly List<Entity> removing = new List<Entity>();
        private readonly List<Graphic> graphics = new List<Graphic>();

        /// <summary>The entity's Scene is set at once; its Added() runs at the start of the next update.</summary>
        public void Add(Entity entity)
        {
            entity.Scene = this;
            adding.Add(entity);
        }

        /// <summary>The entity leaves at the end of the current update.</summary>
        public void Remove(Entity entity) => removing.Add(entity);

        public void AddGraphic(Graphic graphic) => graphics.Add(graphic);

        public void CenterCamera(float x, float y)
        {
            CameraX = x - Width / 2;
            CameraY = y - Height / 2;
        }

        public virtual void Begin() {}

        public virtual void Update() {}

        internal void Frame()
        {
            // Entities added by an Added() join in the same frame.
            for (int i = 0; i < adding.Count; i++)
            {
                entities.Add(adding[i]);
                adding[i].Added();
            }
            adding.Clear();
            Update();
            entities.ForEach(entity => entity.Update());
            removing.ForEach(entity => entities.Remove(entity));
            removing.Clear();
        }

        internal void Print()
        {
            Console.WriteLine(GetType().Name + " camera " + CameraX + "," + CameraY);
            graphics.ForEach(graphic => graphic.Print(0, 0));
            entities.ForEach(entity => entity.Print());
        }
    }

    public class Entity
    {
        public float X, Y;
        public Graphic Graphic;
        public Scene Scene;

        private readonly List<Graphic> graphics = new List<Graphic>();

        public Entity() {}

        public Entity(float x, float y, Graphic graphic, Collider collider, string name)
        {
            X = x;
            Y = y;
            Graphic = graphic;
        }

        /// <summary>Draws the graphic too, at (x, y) from the entity.</summary>
        public void AddGraphic(Graphic graphic, float x, float y)
        {
            graphic.X = x;
            graphic.Y = y;
            graphics.Add(graphic);
        }

        public virtual void Added() {}

        public virtual void Update() {}

        internal void Print()
        {
            Graphic?.Print(X, Y);
            graphics.ForEach(graphic => graphic.Print(X, Y));
        }
    }

    public abstract class Collider {}

    /// <summary>A grid of cells; the game sets none, so it only holds its size.</summary>
    public class GridCollider : Collider
    {
        public GridCollider(int width, int height, int tileWidth, int tileHeight) {}
    }
}
