/*
 * Immutable, ordered pair of user IDs with value equality, usable as a hash key.
 */
using System;

namespace UserRelations
{
    /// <summary>
    /// Пара пользователей: отправитель и получатель
    /// </summary>
    public class UserPair
    {
        public readonly Guid UserIdFrom;
        public readonly Guid UserIdTo;

        public UserPair(Guid userIdFrom, Guid userIdTo)
        {
            UserIdFrom = userIdFrom;
            UserIdTo = userIdTo;
        }

        /// <summary>
        /// Order matters: (A, B) and (B, A) are unequal and usually hash differently, because the
        /// hash multiplies UserIdFrom's hash by 31 before adding UserIdTo's.
        /// </summary>
        public override bool Equals(object obj) => obj is UserPair p && p.UserIdFrom == UserIdFrom && p.UserIdTo == UserIdTo;
        public override int GetHashCode() => UserIdFrom.GetHashCode() * 31 + UserIdTo.GetHashCode();
    }
}
