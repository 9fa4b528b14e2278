/*
 * Shows Global.Score in the HUD as up to four cyan digit sprites, with a "SCORE" label and a "GOAL
 * n" label. When added, it creates four Numbers entities at x offsets 435 to 465 and attaches both
 * labels as graphics on this entity. Update redraws the digits only when the score differs from
 * the last value shown. The decimal string length picks which places are active and which string
 * index each one reads.
 */
using System;
using Otter;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.UI
{
    class Score : Entity
    {
        public Numbers place_units;
        public Numbers place_tens;
        public Numbers place_hundreds;
        public Numbers place_thousands;
        /// <summary>
        /// This starts at 0, so a score of 0 is never written and the places keep the "0" they were
        /// created with.
        /// </summary>
        public int holdingNumber;
        public int size;
        public Boolean isUnit = false;
        public Boolean isTens = false;
        public Boolean isHundreds = false;
        public Boolean isThousands = false;
        private int unitsStart;
        private int tensStart;
        private int hunStart;
        private int thouStart;
        private Text text = new Text("SCORE ", 12);
        /// <summary>
        /// The goal number is read once, when this entity is constructed.
        /// </summary>
        private Text goal = new Text("GOAL " + Global.Goal, 12);        

        public Score() : base()
        {}

        public override void Added()
        {
            base.Added();

            Global.GAME.Scene.Add(place_units = new Numbers(465, 16, "0", Color.Cyan));
            Global.GAME.Scene.Add(place_tens = new Numbers(455, 16, "0", Color.Cyan));
            Global.GAME.Scene.Add(place_hundreds = new Numbers(445, 16, "0", Color.Cyan));
            Global.GAME.Scene.Add(place_thousands = new Numbers(435, 16, "0", Color.Cyan));

            // The label offsets are relative to this entity's position, which this class does not
            // change.
            AddGraphic(text, 400,  12);
            AddGraphic(goal, 485,  12);
        }

        public override void Update()
        {
            base.Update();

            if(Global.Score != holdingNumber)
            {
                size = Global.Score.ToString().Length;

                if(size == 1)
                { Units(); }
                if(size == 2)
                { Tens(); }
                if(size == 3)
                { Hundreds(); }
                // A score of 10000 or more matches no case, so the previous layout is kept.
                if(size == 4)
                { Thousands(); }

                // For example, a score of 45 gives size 2, so Tens makes units "5" and tens "4".
                // Hundreds and thousands get "", which Numbers shows as 0, so the HUD reads 0045.
                if(isUnit)
                { place_units.c = Global.Score.ToString().Substring(unitsStart, 1); }
                else
                { place_units.c = ""; }

                if(isTens)
                { place_tens.c = Global.Score.ToString().Substring(tensStart, 1); }
                else
                { place_tens.c = ""; }

                if(isHundreds)
                { place_hundreds.c = Global.Score.ToString().Substring(hunStart, 1); }
                else
                { place_hundreds.c = ""; }

                if(isThousands)
                { place_thousands.c = Global.Score.ToString().Substring(thouStart, 1); }
                else
                { place_thousands.c = ""; }

                holdingNumber =  Global.Score;
            }
        }

        public void Units()
        {
            isUnit = true;

            unitsStart = 0;
            
            isTens = false;

            isHundreds = false;

            isThousands = false;
        }

        public void Tens()
        {
            isUnit = true;

            unitsStart = 1;
            
            isTens = true;
            tensStart = 0;

            isHundreds = false;

            isThousands = false;
        }

        public void Hundreds()
        {
            isUnit = true;

            unitsStart = 2;
            
            isTens = true;
            tensStart = 1;

            isHundreds = true;
            hunStart = 0;
            
            isThousands = false;
        }

        /// <summary>
        /// Four digits: for "2048", thousands reads index 0 and units reads index 3.
        /// </summary>
        public void Thousands()
        {
            isUnit = true;
            
            unitsStart = 3;
            
            isTens = true;
            tensStart = 2;

            isHundreds = true;
            hunStart = 1;
            
            isThousands = true;
            thouStart = 0;
        }
    }
}
