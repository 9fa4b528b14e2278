namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// The mountain at the top of the forest.
    /// </summary>
    class Mountain : SpriteEntity
    {
        public Mountain(float x, float y) : base(x, y, "assets/gfx/objects/mountain.png", 256, 128)
        {}
    }
}
