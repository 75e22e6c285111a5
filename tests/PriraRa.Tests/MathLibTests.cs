/*
 * Checks MathLib's pieces on their own: rectangle containment at and past its edges, a child
 * transform moved and turned by its parent, and adding, finding by type and removing in the static
 * scene.
 */
using System;
using MathLib;
using MathLib.Geometry;
using MathLib.SceneGraph;
using Xunit;

// The scene is one, shared by every test
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriraRa.Tests
{
    public class MathLibTests
    {
        [Fact]
        public void RectangleContainsOnlyWhatLiesWhollyInside()
        {
            Rect outer = new Rect(10, 10, 48, 48);
            Assert.True(MathHelper.RectangleContains(outer, new Rect(20, 20, 24, 24)));
            // This rectangle ends at 58, exactly the outer's far edge of 10 + 48, so touching
            // edges count as inside.
            Assert.True(MathHelper.RectangleContains(outer, new Rect(34, 34, 24, 24)));
            // Here 35 + 24 = 59 reaches past 58.
            Assert.False(MathHelper.RectangleContains(outer, new Rect(35, 20, 24, 24)));
            Assert.False(MathHelper.RectangleContains(outer, new Rect(100, 100, 24, 24)));
        }

        [Fact]
        public void ChildFollowsItsParentsPositionAndRotation()
        {
            Transform parent = new Transform();
            parent.localPosition = new Vec2(100, 50);
            parent.localEulerAngles = MathF.PI / 2;
            Transform child = new Transform();
            child.parent = parent;
            child.localPosition = new Vec2(10, 5);
            child.localEulerAngles = 0.25f;

            // A parent angle of π/2 turns (10, 5) into (−5, 10), and adding (100, 50) gives (95,
            // 60).
            Assert.Equal(95, child.GlobalPosition.x, 3);
            Assert.Equal(60, child.GlobalPosition.y, 3);
            Assert.Equal(MathF.PI / 2 + 0.25f, child.GlobalEulerAngles, 5);
        }

        [Fact]
        public void SceneAddsFindsByTypeAndRemoves()
        {
            // Ending a fresh Program's round empties the shared scene first.
            new Program().EndSceneGraph();
            SceneObject plain = new SceneObject();
            SpriteObject sprite = new SpriteObject();
            SceneObject.AddSceneObject(plain);
            SceneObject.AddSceneObject(sprite);

            // A SpriteObject also counts as a SceneObject, and results keep the order of adding.
            Assert.Equal(new SceneObject[] { plain, sprite }, SceneObject.FindObjectsOfType<SceneObject>());
            Assert.Equal(new[] { sprite }, SceneObject.FindObjectsOfType<SpriteObject>());
            SceneObject.RemoveSceneObject(sprite);
            Assert.Empty(SceneObject.FindObjectsOfType<SpriteObject>());
            Assert.Single(SceneObject.FindObjectsOfType<SceneObject>());
        }
    }
}
