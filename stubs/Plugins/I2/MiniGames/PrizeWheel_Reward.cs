// Stands in for I2 MiniGames: the rewards that a prize wheel's slots hold. The wheel that spins is
// not rebuilt; the host sends its stop to SpinnerHandler.GiveRewardOnSpinnerComplete.
using UnityEngine;

namespace I2.MiniGames
{
    public class MiniGame_Reward : MonoBehaviour { }

    public class PrizeWheel_Reward : MiniGame_Reward
    {
        /// <summary>The slot's chance against the others.</summary>
        public float Probability;
    }
}
