namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// A tree in the forest.
    /// </summary>
    class Tree : SpriteEntity
    {
        public Tree(float x, float y) : base(x, y, "assets/gfx/objects/tree.png", 32, 48)
        {}
    }
}
