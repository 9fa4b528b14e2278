namespace SpaceMonsterRepresent.Entities.humans
{
    /// <summary>
    /// A human in a red shirt, for the monster to eat.
    /// </summary>
    class RedShirt : SpriteEntity
    {
        public RedShirt(float x, float y) : base(x, y, "assets/gfx/humans/redShirt.png", 16, 16)
        {}
    }
}
