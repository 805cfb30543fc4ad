#pragma warning disable // Disable all warnings

using System;
using UnityEngine;
using Behave.Runtime;

/// <summary>
/// EXPORTED: Unity Behave behavior library implementation.<br />
/// Source project:   BehaveLibraryMoveUnityCombatSquad<br />
/// Description:      []<br />
/// Version:          1.0<br />
/// Category:         Unknown<br />
///
/// <br />List of actions:
///   InitMoveToWaypointAction<br />
///   TickMoveToWaypointAction<br />
///   ResetMoveToWaypointAction<br />
///   MoveToWaypointAction<br />
///   InitHasValidPathAction<br />
///   TickHasValidPathAction<br />
///   ResetHasValidPathAction<br />
///   HasValidPathAction<br />
///   InitUpdatePathAction<br />
///   TickUpdatePathAction<br />
///   ResetUpdatePathAction<br />
///   UpdatePathAction<br />
///   InitIsTargetInRangeAction<br />
///   TickIsTargetInRangeAction<br />
///   ResetIsTargetInRangeAction<br />
///   IsTargetInRangeAction<br />
///   InitAttackTargetAction<br />
///   TickAttackTargetAction<br />
///   ResetAttackTargetAction<br />
///   AttackTargetAction<br />
///   InitUpdateTargetPathAction<br />
///   TickUpdateTargetPathAction<br />
///   ResetUpdateTargetPathAction<br />
///   UpdateTargetPathAction<br />
/// <br />List of bindings:
///   No Bindings<br />
///
/// </summary>
public static partial class BLSquadBehaveLibrary
{
	#region Node type constants
	/// <summary>
	/// The only component; its name matches the BTSquadBehaveLibraryC1T3 tree class.
	/// </summary>
	public enum Components {
		BTSquadBehaveLibraryC1T3
	}
	
	public const int __COMPONENT_COUNT = 1;
	public const int __TREE_COUNT = 3;
	
	public const int __INITIAL_COMPONENT = 0;
	public const int __INITIAL_TREE = -1;
	
	public const int __CONTEXT_COUNT = 1;
	
	
	public const int __DECORATOR_COUNT = 0;
	
	
	/// <summary>
	/// Must equal the number of actions in the list above.
	/// </summary>
	public const int __ACTION_COUNT = 6;
	
	#endregion
}
