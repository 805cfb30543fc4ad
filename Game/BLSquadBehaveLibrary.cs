/*
 * Maps each behaviour-tree kind to a concrete tree class and back, and sorts integer ids into
 * action or decorator ranges. InstantiateTree builds a tree for an agent from a TreeType, while
 * Type recovers the TreeType from an existing tree by checking its runtime class, so the two
 * chains must list the same pairs. Action ids run from 1 to 23 and the one decorator id is 24, so
 * the bounds in IsAction and IsDecorator must track the enum values.
 */
using System;
using Behave.Runtime;

public partial class BLSquadBehaveLibrary 
{
    /// <summary>
    /// Enum order matches the class suffixes: the five SquadAI kinds map to C0T0–C0T4 and the five
    /// UnitAI kinds map to C1T0–C1T4.
    /// </summary>
    public enum TreeType
    {
        SquadAI_MoveAttackTree,
        SquadAI_SquadRootTree,
        SquadAI_AttackTree,
        SquadAI_PatrolTree,
        SquadAI_MoveTree,
        UnitAI_UnitRootTree,
        UnitAI_UnitMoveTree,
        UnitAI_UnitIdleTree,
        UnitAI_UnitTargetCombatTree,
        UnitAI_UnitCombatTree,
        Unknown
    }

    /// <summary>
    /// Builds a new tree bound to agent; TreeType.Unknown, or any value cast outside the listed
    /// cases, falls through to null, so callers must check the result.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        switch (treeType)
        {
            case TreeType.SquadAI_MoveAttackTree:
                return new BTSquadBehaveLibraryC0T0(agent);
            case TreeType.SquadAI_SquadRootTree:
                return new BTSquadBehaveLibraryC0T1(agent);
            case TreeType.SquadAI_AttackTree:
                return new BTSquadBehaveLibraryC0T2(agent);
            case TreeType.SquadAI_PatrolTree:
                return new BTSquadBehaveLibraryC0T3(agent);
            case TreeType.SquadAI_MoveTree:
                return new BTSquadBehaveLibraryC0T4(agent);
            case TreeType.UnitAI_UnitRootTree:
                return new BTSquadBehaveLibraryC1T0(agent);
            case TreeType.UnitAI_UnitMoveTree:
                return new BTSquadBehaveLibraryC1T1(agent);
            case TreeType.UnitAI_UnitIdleTree:
                return new BTSquadBehaveLibraryC1T2(agent);
            case TreeType.UnitAI_UnitTargetCombatTree:
                return new BTSquadBehaveLibraryC1T3(agent);
            case TreeType.UnitAI_UnitCombatTree:
                return new BTSquadBehaveLibraryC1T4(agent);
        }

        return null;
    }

    /// <summary>
    /// Tests each class in turn and returns Unknown when no check matches, including for a null
    /// tree; for example, a BTSquadBehaveLibraryC1T2 yields UnitAI_UnitIdleTree.
    /// </summary>
    public static TreeType Type(Tree tree)
    {
        if (tree is BTSquadBehaveLibraryC0T0) { return TreeType.SquadAI_MoveAttackTree; }
        if (tree is BTSquadBehaveLibraryC0T1) { return TreeType.SquadAI_SquadRootTree; }
        if (tree is BTSquadBehaveLibraryC0T2) { return TreeType.SquadAI_AttackTree; }
        if (tree is BTSquadBehaveLibraryC0T3) { return TreeType.SquadAI_PatrolTree; }
        if (tree is BTSquadBehaveLibraryC0T4) { return TreeType.SquadAI_MoveTree; }
        if (tree is BTSquadBehaveLibraryC1T0) { return TreeType.UnitAI_UnitRootTree; }
        if (tree is BTSquadBehaveLibraryC1T1) { return TreeType.UnitAI_UnitMoveTree; }
        if (tree is BTSquadBehaveLibraryC1T2) { return TreeType.UnitAI_UnitIdleTree; }
        if (tree is BTSquadBehaveLibraryC1T3) { return TreeType.UnitAI_UnitTargetCombatTree; }
        if (tree is BTSquadBehaveLibraryC1T4) { return TreeType.UnitAI_UnitCombatTree; }
        return TreeType.Unknown;
    }

    /// <summary>
    /// Numbering starts at 1 and counts up, so Idle is 22 and Unknown is 23.
    /// </summary>
    public enum ActionType
    {
        IsEnemyNearby = 1,
        UpdateWaypoint,
        MoveToWaypoint,
        ReportSuccess,
        GeneralAttack,
        HasMoveAttackOrder,
        HasAttackOrder,
        TargetAttack,
        HasMoveOrder,
        HasPatrolOrder,
        HasGeneralAttackOrder,
        HasTargetAttackOrder,
        IsIdle,
        IsDead,
        HasValidPath,
        UpdatePath,
        IsTargetInRange,
        AttackTarget,
        UpdateTargetPath,
        EnemyInRange,
        AttackEnemy,
        Idle,
        Unknown
    }

    /// <summary>
    /// The range 1..23 covers every ActionType, Unknown included; ids 0 and 24 return false.
    /// </summary>
    public static bool IsAction(int id)
    {
        return id >= 1 && id <= 23;
    }

    public enum ContextType
    {
        Unknown
    }

    /// <summary>
    /// Unknown is set to 24 so decorator ids start right after the last action id.
    /// </summary>
    public enum DecoratorType
    {
        Unknown = 24
    }

    /// <summary>
    /// Both bounds are 24, so only that single id counts as a decorator.
    /// </summary>
    public static bool IsDecorator(int id)
    {
        return id >= 24 && id <= 24;
    }

    /// <summary>
    /// Holds only Unknown, which takes the value 0.
    /// </summary>
    public enum PriorityType
    {
        Unknown
    }
}
