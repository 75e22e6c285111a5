using System;

namespace MathLib.SceneGraph
{
    public class Transform
    {
        public Vec2 localPosition;
        // Radians
        public float localEulerAngles;
        /// <summary>
        /// Null marks a root. Any chain of parents must end in a root, or both getters recurse
        /// without end.
        /// </summary>
        public Transform parent;

        // Place in the scene: the local position turned by the parent's rotation, from the parent's place
        public Vec2 GlobalPosition
        {
            get
            {
                if (parent == null)
                    return localPosition;
                Vec2 origin = parent.GlobalPosition;
                float cos = MathF.Cos(parent.GlobalEulerAngles);
                float sin = MathF.Sin(parent.GlobalEulerAngles);
                // Parent at (100, 50) turned π/2, child at (10, 5): x = 100 − 5 = 95, y = 50 + 10
                // = 60.
                return new Vec2(origin.x + localPosition.x * cos - localPosition.y * sin,
                                origin.y + localPosition.x * sin + localPosition.y * cos);
            }
        }

        // Rotation in the scene: the parent's rotation plus the local one
        public float GlobalEulerAngles
        {
            get
            {
                if (parent == null)
                    return localEulerAngles;
                // The sum is not wrapped, so it may pass 2π.
                return parent.GlobalEulerAngles + localEulerAngles;
            }
        }
    }
}
