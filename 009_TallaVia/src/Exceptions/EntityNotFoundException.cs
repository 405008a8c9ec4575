using System;

namespace TallaVia.Exceptions
{
    /// <summary>
    /// No entity of the type (with the id) is in the database.
    /// </summary>
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType)
            : base($"Entity {entityType.Name} not found.")
        { }

        public EntityNotFoundException(Type entityType, Guid id)
            : base($"Entity {entityType.Name} with id {id} not found.")
        { }
    }
}
