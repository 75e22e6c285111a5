/*
 * A single static list is the scene. Objects join and leave through the add and remove methods,
 * and type lookups filter that list in the order objects were added. Lookups return a new array,
 * so callers may add or remove while looping over the result.
 */
using System.Collections.Generic;
using System.Linq;

namespace MathLib.SceneGraph
{
    public class SceneObject
    {
        // The one scene that every object shares
        private static List<SceneObject> sceneObjects = new List<SceneObject>();

        public Transform transform = new Transform();

        public virtual void OnUpdate()
        {
        }

        public virtual void OnDraw()
        {
        }

        public static T[] FindObjectsOfType<T>() where T : SceneObject
        {
            return sceneObjects.OfType<T>().ToArray();
        }

        public static void AddSceneObject(SceneObject sceneObject)
        {
            sceneObjects.Add(sceneObject);
        }

        public static void RemoveSceneObject(SceneObject sceneObject)
        {
            // List.Remove drops only the first matching entry.
            sceneObjects.Remove(sceneObject);
        }
    }
}
