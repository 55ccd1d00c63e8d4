/*
 * Checks each manager's singleton rule: a second component of a kind, added on its own object, is
 * destroyed during its Awake and reads as false, while the first stays the Instance.
 */
using System;
using UnityEngine;
using Xunit;

namespace BrisaLio.Tests
{
    public class SingletonTests : SceneTest
    {
        private void AssertSecondIsDestroyed<T>(Func<T> instance) where T : MonoBehaviour, new()
        {
            T first = NewObject("First").AddComponent<T>();
            T second = NewObject("Second").AddComponent<T>();

            Assert.Same(first, instance());
            // This works because a destroyed object converts to false.
            Assert.False(second);
            Assert.True(first);
        }

        [Fact]
        public void A_second_manager_of_a_kind_is_destroyed_and_the_first_kept()
        {
            AssertSecondIsDestroyed(() => HeyZapManager.Instance);
            AssertSecondIsDestroyed(() => FacebookManager.Instance);
            AssertSecondIsDestroyed(() => FacebookAnalyticsManager.Instance);
            AssertSecondIsDestroyed(() => FirebaseAnalyticsManager.Instance);
        }
    }
}
