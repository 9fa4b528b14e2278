namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// A bush scattered in the forest.
    /// </summary>
    class Bush : SpriteEntity
    {
        public Bush(float x, float y) : base(x, y, "assets/gfx/objects/bush.png", 32, 32)
        {}
    }
}
