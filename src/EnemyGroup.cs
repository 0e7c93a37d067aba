/*
 * Plain data holder with public type, no and interval fields and no behavior.
 */
using UnityEngine;

public class EnemyGroup {
    public int type;
    public int no;
    public float interval;

    public EnemyGroup()
    {
    }
}
