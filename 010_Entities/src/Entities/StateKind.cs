/*
 * Three int-backed states; None is zero, the default for an unset value.
 */
namespace App.Enums {
    public enum StateKind : int {
        None = 0,
        Active = 1,
        Closed = 2,
    }
}
