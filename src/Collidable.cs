/*
 * Declares an empty plain class, not a component, with no members.
 */
using UnityEngine;

public class Collidable {}
