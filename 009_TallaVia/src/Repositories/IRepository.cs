/*
 * Declares generic Guid-keyed lookup, query, add and remove operations for one entity class. Find
 * and Single take expression trees, so an implementation can translate the predicates into
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace TallaVia.Repositories
{
    public interface IRepository<TEntity> where TEntity : class
    {
        TEntity Get(Guid id);
        IEnumerable<TEntity> GetAll();
        IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate);

        TEntity Single(Expression<Func<TEntity, bool>> predicate);

        void Add(TEntity entity);

        void AddRange(IEnumerable<TEntity> entities);

        void Remove(TEntity entity);

        void RemoveRange(IEnumerable<TEntity> entities);
    }
}
