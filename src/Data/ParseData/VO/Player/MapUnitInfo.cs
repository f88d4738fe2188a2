/*
 * Turns a starting x, y and a list of packed step codes into the positions reached after each
 * code. Each code holds a direction in its low three bits and a step count in the next five bits.
 * countDirectionAddtion maps the direction to a unit offset, which is scaled by the count and
 * added to a running x, y. Two private helpers convert between world coordinates and 25-unit
 * tiles.
 */
using System;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class MapUnitInfo
    {
        const int GRID_BORDER = 25;

        /// <summary>
        /// Floors rather than truncates, so world 60 gives tile 2 and world -1 gives tile -1, not
        /// 0.
        /// </summary>
        int worldPosToTile(int world)
        {
            return (int)Math.Floor((decimal)world / GRID_BORDER);
        }

        /// <summary>
        /// Returns the point 12 units into the tile, so tile 2 gives 2*25+12 = 62.
        /// </summary>
        int tileToWorld(int tile)
        {
            return tile * GRID_BORDER + 12;
        }


        public class MyPoint
        {
            public int X { get; set; }
            public int Y { get; set; }

        }
        public List<MyPoint> calServerDirToWorldPos(int x, int y, List<int> roads)
        {
            List<MyPoint> list = new List<MyPoint>();
            // A null list gives an empty result instead of an exception. The starting point itself
            // is never added.
            if (roads == null)
            {
                return list;
            }
            foreach (int road in roads)
            {
                // Example: road 26 (binary 11010) gives direction 2, an offset of (+1, 0), and
                // step count 3, so x moves by 3.
                int direction = road & 7;
                int stepCount = (road >> 3) & 31;
                int[] stepOffset = countDirectionAddtion(direction);


                MyPoint point = new MyPoint();
                // A zero count still moves one step, so every code adds exactly one point.
                if (stepCount == 0)
                {
                    stepCount = 1;
                }
                // x and y accumulate across codes, so each point builds on the one before it
                // rather than on the start.
                x += stepOffset[0] * stepCount;
                y += stepOffset[1] * stepCount;
                point.X = x;
                point.Y = y;
                list.Add(point);


            }
            return list;
        }

        private int[] countDirectionAddtion(int direction)
        {
            switch (direction)
            {
                case 0: return new[] { 0, -1 };
                case 1: return new[] { 1, -1 };
                case 2: return new[] { 1, 0 };
                case 3: return new[] { 1, 1 };
                case 4: return new[] { 0, 1 };
                case 5: return new[] { -1, 1 };
                case 6: return new[] { -1, 0 };
                case 7: return new[] { -1, -1 };
                // Not reachable from calServerDirToWorldPos, because its &7 mask keeps direction
                // between 0 and 7.
                default: return new[] { 0, 0 };
            }
        }
    }
}
