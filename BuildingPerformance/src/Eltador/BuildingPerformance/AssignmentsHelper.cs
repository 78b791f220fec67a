using System;
using System.Collections.Generic;
using System.Linq;

namespace Eltador.BuildingPerformance
{
    internal static class AssignmentsHelper
    {
        /// <summary>
        /// Solves the linear assignment task with an auction. The problem space is represented by voting[voter][object].
        /// For example, we have 4 pieces of candies (decreasing size) and 4 children.
        /// So, each child have different voting towards each candy. The assignment algorithm gives candies to children so as to maximize their preferencies (overall voting). It is
        /// not a good idea to give first 3 candies (the biggest ones) to the one child, because another one is not going to be happy then.
        /// Returns the voter owning each object, or -1 if the object stays unassigned.
        /// </summary>
        internal static int[] GetAuctionAssignments(int objectsCount, List<int[]> voting)
        {
            var prices = new int[objectsCount];
            var ownership = Enumerable.Repeat(-1, objectsCount).ToArray();
            var votersQueue = new Queue<int>(Enumerable.Range(0, voting.Count));
            while (votersQueue.TryDequeue(out var voter))
            {
                var bestBid = 0;
                var bestObject = -1;
                for (var i = 0; i < objectsCount; i++)
                {
                    // Scaling by objectsCount + 1 lets one preference unit outweigh every price
                    // rise the object can collect. Example: 4 objects, vote 3, price 2 gives
                    // 5*3-2=13.
                    var bid = (objectsCount + 1) * voting[voter][i] - prices[i];
                    // Strict comparison keeps the lowest index on ties, and a bid that is zero or
                    // negative never wins.
                    if (bid > bestBid)
                    {
                        bestBid = bid;
                        bestObject = i;
                    }
                }
                // A voter without a positive bid drops out and is never queued again unless
                // outbid.
                if (bestBid != 0)
                {
                    // The outbid voter goes back into the queue to bid again at the higher price.
                    if (ownership[bestObject] != -1)
                        votersQueue.Enqueue(ownership[bestObject]);
                    ownership[bestObject] = voter;
                    // Each win raises the price by one, so contested objects get more expensive
                    // and the loop ends.
                    prices[bestObject]++;
                }
            }
            return ownership;
        }
    }
}
