using System;
using Otter;

namespace SpaceMonsterRepresent.Util
{
    /// <summary>
    /// A camera to follow the player around the game.
    /// </summary>
    class Camera : Entity
    {
        /// <summary>
        /// Camera offset from the player
        /// </summary>
        private float cameraOffset;
        /// <summary>
        /// Camera movement speed
        /// </summary>
        private float cameraSpeed;

        private float newCameraX;
        private float newCameraY;

        /// <summary>
        /// A Camera that follows the player
        /// </summary>
        /// <param name="_cameraOffset">camera offset from player</param>
        /// <param name="_cameraSpeed">camera movement speed</param>
        public Camera(float _cameraOffset, float _cameraSpeed) : base()
        {
            cameraOffset = _cameraOffset;
            cameraSpeed = _cameraSpeed;
        }

        /// <summary>
        /// Place the camera to the inital position of the player and bind the camera to the map limits
        /// </summary>
        /// <param name="mapWidth">Width of the current map</param>
        /// <param name="mapHeight">Height of the current map</param>
        /// <param name="playerX">Player X position</param>
        /// <param name="playerY">Player Y position</param>
        public void adjustToPlayer(int mapWidth, int mapHeight, float playerX, float playerY)
        {
            Scene.CenterCamera(playerX, playerY);
            // Top-left corner that centres the player; a player at x 500 in a 640-wide window
            // gives 180.
            newCameraX = playerX - Global.GAME.Width / 2;
            newCameraY = playerY - Global.GAME.Height / 2;

            if (newCameraX < 0)
            {
                newCameraX = 0;
            }
            if (newCameraY < 0)
            {
                newCameraY = 0;
            }
            // Upper limits are checked last, so they win when the map is smaller than the window.
            if (newCameraX > mapWidth - Global.GAME.Width)
            {
                newCameraX = mapWidth - Global.GAME.Width;
            }
            if (newCameraY > mapHeight - Global.GAME.Height)
            {
                newCameraY = mapHeight - Global.GAME.Height;
            }
            Scene.CameraX = newCameraX;
            Scene.CameraY = newCameraY;
        }

        /// <summary>
        /// Moves the camera towards the player
        /// </summary>
        /// <param name="playerX">Player X position</param>
        /// <param name="playerY">Player Y position</param>
        public void followPlayer(int mapWidth, int mapHeight, float playerX, float playerY)
        {
            // The speed is resynced to the player's speed on every call so the scroll keeps pace
            // with the player.
            if(cameraSpeed != Entities.Player.speed)
            {
                cameraSpeed = Entities.Player.speed;
            }
            // Scrolls left once the player is within 320 + offset - speed pixels of the view's
            // left edge; offset 0 and speed 4 give 316. Only one horizontal direction moves per
            // call.
            if (playerX - Scene.CameraX < 320 + cameraOffset - cameraSpeed)
            {
                if (Scene.CameraX > 0)
                {
                    Scene.CameraX = Math.Max(0, Scene.CameraX - cameraSpeed);
                    
                }
            }
            else if (Scene.CameraX + Global.GAME.Width - playerX < 200 + cameraOffset - cameraSpeed)
            {
                // Stops once the view's right edge reaches the map width.
                if (Scene.CameraX + Global.GAME.Width < mapWidth)
                {
                    Scene.CameraX = Math.Min(mapWidth - Global.GAME.Width, Scene.CameraX + cameraSpeed);

                }
            }
            
            // 180 plus 10 gives a top margin of 190 + offset - speed pixels; the bottom margin is
            // 90 + offset - speed.
            if (playerY - 180 - Scene.CameraY < 10 + cameraOffset - cameraSpeed)
            {
                if (Scene.CameraY > 0)
                {
                    Scene.CameraY = Math.Max(0, Scene.CameraY - cameraSpeed);
                    
                }
            }
            else if(Scene.CameraY + Global.GAME.Height - playerY < 90 + cameraOffset - cameraSpeed)
            {
                if (Scene.CameraY + Global.GAME.Height < mapHeight)
                {
                    Scene.CameraY = Math.Min(mapHeight - Global.GAME.Height, Scene.CameraY + cameraSpeed);
                }
            }

            

        }
    }
}
