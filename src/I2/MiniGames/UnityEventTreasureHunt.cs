/*
 * Gives Unity a concrete, serializable event type whose listeners receive a MiniGame_Reward.
 */
using UnityEngine;
using UnityEngine.Events;

namespace I2.MiniGames
{
    [System.Serializable]
    public class UnityEventTreasureHunt : UnityEvent<MiniGame_Reward>
    {
    }
}
