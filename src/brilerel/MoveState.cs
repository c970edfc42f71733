/*
 * Movement states and a state-pattern contract: each IMoveState handles Move and ForceDash for a
 * context and can switch to another state.
 */
using UnityEngine;

namespace brilerel
{
    public enum MoveState
    {
        Normal,ForceDash,Stop
    }

    public interface IMoveState
    {
        void Move(MoveStateContext moveStateContext,Vector2 direction);
        void ForceDash(MoveStateContext moveStateContext, Vector2 direction);

        void ChangeState(IMoveState newMoveState);
    }

    
}
