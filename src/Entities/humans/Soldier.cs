namespace SpaceMonsterRepresent.Entities.humans
{
    /// <summary>
    /// A soldier that hunts the monster.
    /// </summary>
    class Soldier : SpriteEntity
    {
        public Soldier(float x, float y) : base(x, y, "assets/gfx/humans/soldier.png", 16, 16)
        {}
    }
}
