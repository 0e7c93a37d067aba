/*
 * Builds fixed obstacle layouts on a grid by passing hard-coded cell coordinates, one per call, to
 * SetAsNonWalkableGeneric on a Radar the handler keeps. A caller first hands over the Radar with
 * SetRadar and then calls one of the eleven parameterless layout methods; nothing is read back,
 * computed or returned. Each layout marks the outer frame at x = 0 and 19 and y = 0 and 14,
 * leaving exactly one cell unmarked in each of the two side columns, and then marks its own
 * interior shapes. The class never unmarks a cell, so any reset between layouts has to happen in
 * the Radar or in whatever code calls this handler.
 */
using UnityEngine;

/// <summary>
/// Every layout uses the same coordinates: x runs from 0 to 19 and y from 0 to 14, a block of 20 by
/// 15 cells, and every Vector2 is built from two integer literals, which C# converts to
/// whole-number floats. In every method the frame is written the same way: column 0 and column 19
/// each get 14 calls, one cell short of their 15, and rows y = 0 and y = 14 each get x 1 to 18. The
/// corners therefore come from the column runs, and the frame costs 14 + 14 + 18 + 18 = 64 calls.
/// The interior marks differ from layout to layout.
/// </summary>
public class LevelBlockHandler
{
    /// <summary>
    /// The only target of every layout call. The constructor leaves it null. Any layout method
    /// called before SetRadar, or after SetRadar(null), throws NullReferenceException on its first
    /// statement, before any cell has been marked.
    /// </summary>
    private Radar radar;
    /// <summary>
    /// Takes no arguments and sets nothing, so a new handler can draw nothing until SetRadar has
    /// supplied a Radar.
    /// </summary>
    public LevelBlockHandler()
    {
        
    }
    /// <summary>
    /// Stores the Radar that later layout calls will write to. A second call replaces the stored
    /// reference, so one handler can draw onto different Radars in turn, but it only ever holds the
    /// most recent one. No marks are made here; a Radar passed in this way is only touched once a
    /// layout method runs.
    /// </summary>
    public void SetRadar(Radar argRadar)
    {
        radar = argRadar;
    }

    /// <summary>
    /// Draws a layout whose unmarked cells form one winding route between the left opening (0, 12)
    /// and the right opening (19, 2). Traced through the marks: from (1, 12), row 12 is unmarked
    /// all the way to x = 18. The band at y 8 to 11 stops at x = 16, so the route turns along x 17
    /// to 18 to row 7. Row 7 is unmarked across, so it runs back to x 1 to 2 and passes the band at
    /// y 3 to 6 there. It then steps to (2, 2) and runs along row 2 to (18, 2) and out at (19, 2).
    /// </summary>
    public void Forest_S_Curve_Field()
    {
        // Left column, 14 of its 15 cells. y = 12 is skipped, so (0, 12) is the only unmarked cell
        // on this edge. Its inner neighbour (1, 12) is also left unmarked, so nothing inside seals
        // the opening.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 2. The unmarked (19, 2) sits beside (18, 2), which no call in
        // this method marks. (18, 1) next to it is marked by the row-1 group at the end of the
        // method.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0 from x = 1 to 18. Together with the two column runs it closes this edge
        // completely, corners included.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14 from x = 1 to 18, also without a gap. In this layout the only breaks in the
        // frame are therefore the two column openings.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Lower band. Columns x 1 to 16 are all marked at y 9 and 10. Most of them are also marked
        // at y 11, except x 7 to 10 and 16. x 5, 6 and 12 to 16 also reach y 8. Nothing here marks
        // x 17 or 18, which is the turn the route takes. Marking both (17, 9) and (18, 9), for
        // example, would complete row 9 from x 0 to 19 and leave no unmarked cell to cross that
        // row by.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 10));
        // Row y = 13 is marked at x 1, 6 to 14 and 18. This keeps row 12 as the lane leading from
        // the left opening. Because (1, 11) and (1, 13) are both marked, the first cell inside,
        // (1, 12), can only be left toward (2, 12).
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 13));
        // Upper band. x 3 to 18 are marked across y 3 to 6, with gaps in that range: x 8 covers
        // only y 3 to 5, x 9 to 11 only y 4 and 5, and x 3, 12 and 13 start at y 4. Row 4 is
        // marked from x 3 through the frame at x 19, while columns x 1 and 2 stay unmarked at y 3
        // to 6. Those two columns are therefore the crossing between row 7 and row 2 in this
        // layout.
        radar.SetAsNonWalkableGeneric(new Vector2(3, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(7, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(8, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 6));
        // Row y = 1 is marked in three runs (x 1 to 3, 6 to 8 and 13 to 18), plus (1, 2). Because
        // (1, 2) is marked, a route coming along x 1 to 2 steps to (2, 2). From there it runs
        // along row 2, which this method leaves unmarked from x 2 to 18, up to the opening at (19,
        // 2).
        radar.SetAsNonWalkableGeneric(new Vector2(1, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
    }

    /// <summary>
    /// Draws only the frame. Every interior cell from x 1 to 18 and y 1 to 13 is left unmarked, 18
    /// × 13 = 234 cells, so the method consists of the 64 border calls alone. The two openings, (0,
    /// 8) and (19, 8), share a row. With no interior marks, row 8 joins them in a straight line of
    /// 18 unmarked cells.
    /// </summary>
    public void OpenField_Dam()
    {
        // Left column, skipping y = 8 so that (0, 8) is the one gap on this edge.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping the same y = 8 as the left column. Changing either skipped value
        // only moves that side's opening; since nothing inside is marked, the two openings stay
        // connected whichever rows are chosen.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18, closing that edge fully.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18. These 36 row calls and the 28 column calls above make up the 64
        // calls of this method.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 8) and (19, 3) and large marked shapes in the middle: an
    /// upper body around x 6 to 12, y 3 to 7, a lower body around x 8 to 15, y 9 to 13, and
    /// irregular wings near both side columns. Row 8 is unmarked from x 6 to 17 and forms the main
    /// lane between the two bodies. A traced route goes from (1, 8) to y 9, across to x 6 or 7,
    /// back to row 8 and along it to x = 15. It then follows x = 15 to y 3 and steps through (16,
    /// 3), (17, 3) and (18, 3) to the opening.
    /// </summary>
    public void Forest_ButterFly_Field()
    {
        // Left column, skipping y = 8. The cell inside, (1, 8), is unmarked, but (2, 8) and (1, 7)
        // are marked by the left-wing group. A route from this opening must therefore move to (1,
        // 9) before heading toward larger x.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 3. Column x = 18 is marked at y 1, 2 and 4 to 13, so (18, 3)
        // is its only unmarked cell and the only neighbour of (19, 3) inside the frame. That cell
        // in turn is reached from (17, 3).
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap. This layout's frame therefore has exactly the two column
        // openings.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Left wing, marked column by column for x 1 to 5. It closes (1, 7) and (2, 8) to (5, 8)
        // around the left opening. It also starts the row 13 run at x 1 to 5, which the next group
        // continues. Column x = 2 is marked only at y 1, 6, 7, 8 and 13, so it stays unmarked from
        // y 9 to 12. This carries a route from (1, 9) past the marked (2, 8).
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 13));
        // Row y = 13 continued from x 6 to 11. Together with the wing group, that row is marked
        // from x 1 to 11, and only x 12 to 18 stay open next to the frame row.
        radar.SetAsNonWalkableGeneric(new Vector2(6, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 13));
        // Lower body: row 12 at x 8 to 11, row 11 at x 8 to 12, row 10 at x 8 to 13, and row 9
        // only at x 8 and 13. There is also a separate spur at (14, 12), (15, 12) and (15, 11).
        // Because row 9 marks only the two ends, (9, 9) to (12, 9) stay unmarked as a pocket that
        // opens toward row 8.
        radar.SetAsNonWalkableGeneric(new Vector2(8, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        // Upper body: x 7 to 12 over y 5 to 7, then x 6 to 11 at y 4, and the single cell (6, 3).
        // The shape shifts toward smaller x as y falls, which leaves (12, 4) and x 7 to 12 at y 3
        // unmarked beside it.
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        // Scattered marks near the y = 0 frame row: (9, 1), (10, 1), x 13 to 18 at y 1, and x 13
        // to 15 plus 18 at y 2. Cells (16, 2) and (17, 2) stay unmarked, next to the (17, 3) and
        // (18, 3) cells that lead to the right opening.
        radar.SetAsNonWalkableGeneric(new Vector2(9, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 2));
        // Right wing: (16, 6), x = 17 at y 5 to 7 and 11 to 13, and x = 18 from y 4 to 13. Column
        // x = 17 is left unmarked at y 2 to 4 and 8 to 10. The way to (18, 3) therefore comes in
        // along row 3 rather than along column 18.
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 13));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 7) and (19, 4). Most of it is taken by a large marked
    /// mass spanning x 2 to 15 and y 3 to 7, which is tallest at small x. Smaller blocks lie
    /// between y 6 and 12 further in, and a run along y = 1 sits near x = 18. Columns x 17 and 18
    /// stay unmarked from y 4 to 12, a lane two cells wide along the right frame column that ends
    /// at the right opening.
    /// </summary>
    public void FairyLand_WithPond()
    {
        // Left column, skipping y = 7. Inside it, (1, 7) and (2, 7) are unmarked, but (3, 7) is
        // marked by the large mass. A route from this opening therefore has to turn toward smaller
        // or larger y by x = 2.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 4. (18, 3) is marked by the y = 1 run's extension and (18, 4)
        // is not, so the opening is entered from (18, 4). That cell's other neighbours, (17, 4)
        // and (18, 5), are also unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // The largest mass, listed column by column: x 2 at y 5 and 6; x 3 at y 4 to 7; x 4 at y 5
        // to 7; x 5 at y 4 to 7; x 6 and 7 at y 3 to 7; x 8 at y 3 to 6; x 9 to 11 at y 3 to 5; x
        // 12 to 14 at y 3 and 4; and x 15 at y 3 only. Its extent shrinks as x grows: on rows 7,
        // 6, 5, 4 and 3 it ends at x 7, 8, 11, 14 and 15. (4, 4) is left unmarked, a one-cell
        // notch in the mass.
        radar.SetAsNonWalkableGeneric(new Vector2(2, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 7));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(6, 7));  
        radar.SetAsNonWalkableGeneric(new Vector2(7, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7));  
        radar.SetAsNonWalkableGeneric(new Vector2(8, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 3));
        // Run along y = 1 from x 13 to 18, continued along x = 18 to y = 3. It stops one cell
        // short of the right opening's row, which leaves (18, 4) unmarked as the entry to that
        // opening.
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 3));
        // Block at x 3 and 4 over y 9 to 12, two cells wide.
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 12));
        // Block around x 9: x 8 at y 9 to 12, x 9 at y 8 to 12, and x 10 at y 8 to 10. (10, 11)
        // and (10, 12) stay unmarked next to it.
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        // Shape near the right side: x 13 at y 11 and 12, x 14 at y 10 to 12, x 15 at y 6 to 12,
        // and x 16 at y 7 to 11. It borders the unmarked lane along x 17 and 18 that leads to (19,
        // 4).
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 11));
        // A lone mark at (18, 13). (17, 13) beside it stays unmarked, so the lane along x = 17
        // still reaches row 13.
        radar.SetAsNonWalkableGeneric(new Vector2(18, 13));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 12) and (19, 8). The marks leave long runs of unmarked
    /// cells that double back on each other: column x = 2 from y 2 to 12, row y = 1 from x 4 to 17,
    /// row y = 8 from x 8 to 18, and row y = 13 from x 5 to 18. For example, (1, 12) and (2, 12)
    /// lead in from the left opening. Column 3 is marked from y 5 to 13, so the way on runs along x
    /// = 2 toward small y.
    /// </summary>
    public void Forest_ZigZagPath()
    {
        // Left column, skipping y = 12. (1, 11) and (1, 13) are marked, so (1, 12) is a
        // single-cell neck between the opening and (2, 12).
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 8. Column x = 18 is marked at y 7 and 9, so the inner cell
        // (18, 8) can only be entered from (17, 8).
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Marks for x 1 to 4: (1, 1), (1, 2), (2, 1) and (3, 1) by the frame corner; (1, 10), (1,
        // 11), (1, 13) and (2, 13) around the left opening; column 3 from y 5 to 13; and column 4
        // at y 3 to 6 and 10 to 13. Column 2 is marked only at y 1 and 13, which keeps x = 2 open
        // from y 2 to 12.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 13));
        // Band near the y = 0 frame row: x 5 at y 3 to 5, x 6 and 7 at y 2 to 4, x 8 to 10 at y 2
        // and 3, x 11 to 13 at y 2 to 4, and x 14 to 16 at y 2 and 3. Row y = 2 is therefore
        // marked from x 6 to 16. With the frame row at y = 0, this confines row 1 between x 6 and
        // 16 to a strip one cell high.
        radar.SetAsNonWalkableGeneric(new Vector2(5, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 3));
        // (18, 1) is the only mark on row 1 between x 4 and 18. It leaves (17, 1) open, so the
        // strip along row 1 can turn at x = 17 toward larger y; (17, 2) to (17, 5) are unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        // Second band, x 7 to 18 between y 6 and 12. Column x = 7 is marked from y 7 to 12, and
        // the long walls are row 6 from x 8 to 18, row 9 from x 10 to 18, and row 11 from x 7 to
        // 16. Rows 7 and 12 get partial runs. Row 8 is marked only at x 7 in this band, so it is
        // unmarked from x 8 to 18 and leads straight to (18, 8). Row 10 is unmarked from x 8 to
        // 17, one cell high between the y 9 and 11 walls.
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 10));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 6) and (19, 10) and two large marked blocks, one around
    /// x 4 to 8 and one around x 12 to 15, both spanning roughly y 3 to 12. Columns x 9 to 11
    /// receive no interior marks at all, and neither do rows y 1 and 2. The space between and
    /// around the blocks is therefore several cells wide everywhere.
    /// </summary>
    public void KingsGarden()
    {
        // Left column, skipping y = 6. (1, 6) to (3, 6) inside are unmarked, and the left block
        // starts at (4, 6).
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 10. The approach cells (18, 10), (17, 10) and (16, 10) all
        // stay unmarked, so the opening is reachable straight along row 10 from the x 9 to 11 gap.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Left block: x 4 from y 4 to 11, x 5 and 6 from y 3 to 11, and x 7 and 8 only from y 8 to
        // 11. This makes an L shape. The cells x 7 to 8, y 3 to 7 stay unmarked and open onto the
        // x 9 to 11 gap.
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11)); 
        radar.SetAsNonWalkableGeneric(new Vector2(5, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(5, 7));  
        radar.SetAsNonWalkableGeneric(new Vector2(5, 8));  
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));  
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));  
        radar.SetAsNonWalkableGeneric(new Vector2(5, 11));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 6)); 
        radar.SetAsNonWalkableGeneric(new Vector2(6, 7));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 9));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));  
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8)); 
        radar.SetAsNonWalkableGeneric(new Vector2(7, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        // (8, 13) is a single mark between the left block's edge at y = 11 and the frame row at y
        // = 14. (8, 12) and the rest of row 13 stay unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(8, 13));
        // Right block: x 12 to 14 from y 4 to 12, and x 15 from y 4 to 9. (15, 10) to (15, 12)
        // stay unmarked as a notch on the side facing the right opening.
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        // (17, 11) is the only mark beyond the right block. Its neighbours (18, 11) and (17, 10)
        // stay unmarked, so the row 10 approach to the opening remains clear.
        radar.SetAsNonWalkableGeneric(new Vector2(17, 11));
    }

    /// <summary>
    /// Draws a layout whose openings, (0, 9) and (19, 9), share row 9 but are not joined along it.
    /// A central island marked over x 6 to 12, y 7 to 9 closes (7, 9) to (11, 9). Rows 2 and 3 are
    /// unmarked from x 1 to 18, and rows 12 and 13 from x 2 to 18. The long open lanes therefore
    /// run beyond the marked banks at y 4 to 5 and y 10 to 11, and routes reach them through gaps
    /// at the ends of those banks.
    /// </summary>
    public void DarkHighway()
    {
        // Left column, skipping y = 9. (1, 9) to (6, 9) stay unmarked up to the island at x = 7.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping the same y = 9. From (18, 9), row 9 is unmarked back to x = 12,
        // where the island begins.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Row y = 1 is marked from x 1 to 18, a second full row just inside the frame row at y =
        // 0. The open area on that side therefore begins at y = 2.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));  
        // Banks at y 4 and 5: x 5 to 12 on both rows, (1, 5), (16, 5), and x 17 and 18 at y 4 to
        // 6. Both rows stay unmarked at x 2 to 4 and at x 13 to 15. Routes cross between the y 2
        // to 3 lane and the middle rows through these gaps.
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));  
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 6));
        // Banks at y 10 and 11: x 5 to 13 and x 17 and 18 on both rows, plus (1, 10), (1, 12) and
        // (1, 13) next to the left frame column. Both rows stay unmarked at x 2 to 4 and 14 to 16,
        // matching the gaps in the y 4 to 5 banks. Because (1, 12) and (1, 13) are marked, the
        // lane along rows 12 and 13 starts at x = 2.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        // Central island: row 9 at x 7 to 11, row 8 at x 6 to 12, and row 7 at x 7 to 9 and 11 to
        // 12. (10, 7) is left out, a one-cell notch whose only unmarked neighbour is (10, 6).
        radar.SetAsNonWalkableGeneric(new Vector2(7, 9)); 
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8)); 
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7)); 
        radar.SetAsNonWalkableGeneric(new Vector2(8, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 7));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 12) and (19, 6) and many long marked walls along x, with
    /// single-cell gaps that decide which areas connect. For example, row 3 is marked from x 3 to
    /// 17 except x = 11. Row 4 marks (10, 4) and (12, 4) but not (11, 4), so x = 11 gives a passage
    /// one cell wide through those two rows. Rows 1 and 2 are unmarked from x 1 to 11 and x 1 to 18
    /// respectively.
    /// </summary>
    public void Forest_HideAndSeek()
    {
        // Left column, skipping y = 12. (1, 11) and (1, 13) are marked, so (1, 12) is a
        // single-cell neck leading to (2, 12).
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 6. Inside the frame, column x = 18 is marked only at y 1, 9
        // and 10, so the approach cell (18, 6) has unmarked cells on its three inner sides.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Row y = 1 from x 12 to 18. x 1 to 11 of that row stay unmarked next to the frame.
        radar.SetAsNonWalkableGeneric(new Vector2(12, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        // (1, 13) marks one side of the left opening's neck. (1, 11), on the other side, comes
        // later with the y = 11 wall.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        // Columns x 3 and 4 from y 6 to 12, a wall two cells wide running along y between the area
        // near the left opening and the middle.
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 12));
        // Row y = 3 from x 3 to 17, with x = 11 skipped as the single break in that run.
        radar.SetAsNonWalkableGeneric(new Vector2(3, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 3));
        // Row y = 4 at x 2 to 6, 10 and 12. Marking (10, 4) and (12, 4) while leaving (11, 4) open
        // keeps the row-3 break one cell wide for a second step. x 7 to 9 stay unmarked on this
        // row.
        radar.SetAsNonWalkableGeneric(new Vector2(2, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));
        // Row y = 9 from x 9 to 18, a wall that meets the right frame column. Cells at y 10 to 13
        // reach smaller y only by crossing row 9 at x 1, 2 or 5 to 8, since x 3 and 4 are marked
        // there by the column wall.
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 9));
        // Rows 10 to 12 in the middle: (6, 10), (7, 10) and (18, 10); row 11 at x 1 and 6 to 15;
        // and row 12 at x 6 to 11, 15 and 16. Row 10 is therefore unmarked from x 8 to 17. Between
        // x 9 and 15 it is a lane one cell high between the y 9 and y 11 walls.
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 12));
        // Rows 5 to 8: (1, 7) and (1, 8) next to the left frame column; x 6 and 7 at y 6 to 8 with
        // (8, 6) and (8, 7); row 6 from x 6 to 13; (12, 7) and (13, 7); and the block x 15 and 16
        // at y 5 to 7. (14, 6) stays unmarked, a one-cell gap in row 6 between that wall and the
        // block. x = 14 is unmarked from y 4 to 8 on either side of it.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 5));
    }

    /// <summary>
    /// Draws a layout whose openings, (0, 8) and (19, 8), share row 8, but a large marked block
    /// over x 4 to 15, y 4 to 11 covers row 8 between them. The block's row y = 7 is left wholly
    /// unmarked, so (1, 7) to (18, 7) form a straight lane one cell high through it. A route from
    /// (1, 8) steps to (1, 7), runs along row 7 and steps back to (18, 8). Columns x 1 to 3 and 16
    /// to 18 stay unmarked from y 2 to 13 as well.
    /// </summary>
    public void Carpark()
    {
        // Left column, skipping y = 8.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 8, the same row as the left opening.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 1 from x 1 to 18, a second full row inside the frame. The open margin on that
        // side is rows 2 and 3 only.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        // Row y = 14, x 1 to 18. Row 13 gets no marks, unlike row 1, so the margin on this side is
        // rows 12 and 13.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Block rows y = 11 and 10, each marked from x 4 to 15, twelve cells per row.
        radar.SetAsNonWalkableGeneric(new Vector2(4, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 10));
        // Row y = 9 of the block marks x 4, 5 and 9 to 15 and skips x 6 to 8. Those three cells
        // are bordered by marks on row 8, on row 10, and at (5, 9) and (9, 9). None of their
        // neighbours along x or y is unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        // Row y = 8, x 4 to 15. This run blocks the straight line between the two openings.
        radar.SetAsNonWalkableGeneric(new Vector2(4, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(5, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(8, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(9, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(10, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(11, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(12, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(13, 8));        
        radar.SetAsNonWalkableGeneric(new Vector2(14, 8));  
        radar.SetAsNonWalkableGeneric(new Vector2(15, 8));
        // Rows y = 6, 5 and 4, each x 4 to 15. No call marks row 7 between rows 6 and 8, which is
        // what leaves the lane through the block. Adding any (x, 7) with x from 4 to 15 would
        // leave the openings joined only around the block, through rows 2 to 3 or 12 to 13.
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(5, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(6, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(7, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(12, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(13, 6));        
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));  
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(6, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(7, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(12, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(13, 5));        
        radar.SetAsNonWalkableGeneric(new Vector2(14, 5));  
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(6, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(7, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(12, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(13, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(14, 4));       
        radar.SetAsNonWalkableGeneric(new Vector2(15, 4));      
    }

    /// <summary>
    /// Draws a layout with openings at (0, 11) and (19, 8). A marked strip along x 9 to 11 runs
    /// from y 1 to 13 except at y 3. Since (10, 3) is the only unmarked cell at x = 10, every route
    /// between the openings passes through it. Traced: from (1, 11) along x = 1 to y = 6, across
    /// row 6 to x = 8, along x = 8 to (8, 3), across (9, 3) to (11, 3), along x = 12 to y = 8, then
    /// along row 8 to (18, 8) and out at (19, 8).
    /// </summary>
    public void River()
    {
        // Left column, skipping y = 11. (1, 11) to (4, 11) stay unmarked, and the marks on that
        // row begin at x = 5.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 8. (18, 7) is marked and (18, 9) is not. Row 8, which this
        // method leaves unmarked from x 12 to 18, leads straight to the opening.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // Corner mass x 1 to 3 over y 1 to 5, plus (4, 1). Column x = 1 stays unmarked from y 6 to
        // 13, the first leg of the traced route. x 4 to 8 stay unmarked from y 2 to 6, the area
        // the route crosses to reach (8, 3).
        radar.SetAsNonWalkableGeneric(new Vector2(1, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 1));
        // Right mass: row 7 at x 15 to 18, rows 5 and 6 at x 14 to 18, and rows 2 to 4 at x 16 to
        // 18. With the row-1 marks that follow, x 16 to 18 are closed from y 1 to 7. A route
        // leaving the crossing along row 3 must therefore turn by x = 15; x 12 and 13 stay open
        // toward row 8.
        radar.SetAsNonWalkableGeneric(new Vector2(15, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 2));
        // End of the strip nearest the y = 0 frame row: x 9 to 11 at y 2, and row y = 1 from x 9
        // to 18. Both this group and the later x 9 to 11 group leave y = 3 out, which is what
        // makes (9, 3) to (11, 3) the crossing. Marking (10, 3) would leave no unmarked path
        // between the two openings.
        radar.SetAsNonWalkableGeneric(new Vector2(9, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        // Row y = 13 from x 5 to 18. Together with row 14 beyond it, this leaves only x 1 to 4
        // unmarked on that row.
        radar.SetAsNonWalkableGeneric(new Vector2(5, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 13));
        // Block x 15 to 18 over y 10 to 12. x 12 to 14 stay unmarked on those rows next to the
        // strip.
        radar.SetAsNonWalkableGeneric(new Vector2(15, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 10));
        // Lower part of the strip: x 5 to 11 over y 10 to 12, and x 3 to 11 over y 7 to 9. It
        // separates the unmarked x 1 to 4 area near the left opening from the x 12 side. At y 7 to
        // 9 it leaves only x 1 and 2 unmarked between the frame and the mark at x = 3.
        radar.SetAsNonWalkableGeneric(new Vector2(5, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 7));
        // x 9 to 11 over y 4 to 6, the part of the strip just past the crossing row. With it, the
        // strip is marked at every y from 1 to 13 except 3.
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
    }

    /// <summary>
    /// Draws a layout with openings at (0, 6) and (19, 8) and six rectangular marked blocks in two
    /// rows of three. At y 4 to 6 they cover x 3 to 5, 8 to 11 and 14 to 16. At y 9 to 11 they
    /// cover x 8 to 11 and 14 to 16, with the third block at x 3 to 5 covering only y 9 and 10.
    /// Rows 7 and 8 and columns x 6 to 7, 12 to 13 and 17 to 18 stay unmarked between them, forming
    /// lanes two cells wide.
    /// </summary>
    public void SixHouses()
    {
        // Left column, skipping y = 6. (1, 6) and (2, 6) are unmarked, but (3, 6) belongs to a
        // block. A route from this opening therefore turns to row 7 or along x 1 and 2 before
        // heading toward larger x.
        radar.SetAsNonWalkableGeneric(new Vector2(0, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 8));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(0, 14));
        // Right column, skipping y = 8. Row 8 is unmarked from x 1 to 18, so it reaches this
        // opening directly from anywhere along it.
        radar.SetAsNonWalkableGeneric(new Vector2(19, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 2));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 3));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 7));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 12));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(19, 14));
        // Row y = 0, x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 0));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 0));
        // Row y = 1 from x 1 to 18, a second full row inside the frame. Rows 2 and 3 form the open
        // lane on that side.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 1));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 1));
        // Row y = 14, x 1 to 18, no gap.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(6, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(7, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(12, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(13, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(17, 14));
        radar.SetAsNonWalkableGeneric(new Vector2(18, 14));
        // (1, 13) to (3, 13) are the only marks on row 13, next to the frame corner at (0, 14).
        // Row 12 stays unmarked from x 1 to 18.
        radar.SetAsNonWalkableGeneric(new Vector2(1, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(2, 13));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 13));
        // Block at x 3 to 5 over y 9 and 10, two rows deep where the other five blocks are three.
        // (3, 11) to (5, 11) therefore stay unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(3, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 9));
        // Block x 8 to 11 over y 9 to 11, four cells wide like the block at y 4 to 6 in the same
        // columns.
        radar.SetAsNonWalkableGeneric(new Vector2(8, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 9));
        // Block x 14 to 16 over y 9 to 11. Columns x 17 and 18 beside it stay unmarked.
        radar.SetAsNonWalkableGeneric(new Vector2(14, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 11));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 10));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 9));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 9));
        // Block x 3 to 5 over y 4 to 6. Its row at y = 6 is level with the left opening and is
        // what turns a route coming in from (0, 6).
        radar.SetAsNonWalkableGeneric(new Vector2(3, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(3, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(4, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(5, 4));
        // Block x 8 to 11 over y 4 to 6.
        radar.SetAsNonWalkableGeneric(new Vector2(8, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(8, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(9, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(10, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(11, 4));
        // Block x 14 to 16 over y 4 to 6. With the other blocks, it leaves rows 7 and 8 unmarked
        // between the two rows of blocks.
        radar.SetAsNonWalkableGeneric(new Vector2(14, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 6));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 5));
        radar.SetAsNonWalkableGeneric(new Vector2(14, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(15, 4));
        radar.SetAsNonWalkableGeneric(new Vector2(16, 4));
    }
}
