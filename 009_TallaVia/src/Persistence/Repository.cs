using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TallaVia.Context;
using TallaVia.Exceptions;
using TallaVia.Repositories;
using System;

namespace TallaVia.Persistence
{
    /// <summary>
    /// General implementation of repository pattern.
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <seealso cref="TallaVia.Repositories.IRepository{TEntity}" />
    public class Repository<TEntity> : IRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// The database context.
        /// </summary>
        protected readonly SqlLiteContext Context;

        /// <summary>
        /// Initializes a new instance of the <see cref="Repository{TEntity}"/> class.
        /// </summary>
        /// <param name="context">The database context.</param>
        public Repository(SqlLiteContext context)
        {
            this.Context = context;
        }
        
        /// <summary>
        /// Gets the specified entry.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The entity.</returns>
        /// <exception cref="EntityNotFoundException">Entity {typeof(TEntity).Name} with id {id} not found.</exception>
        public TEntity Get(Guid id)
        {
            // Find looks up by primary key and checks tracked entities first, so an entity added
            // but not yet saved is found as well.
            var entity = this.Context.Set<TEntity>().Find(id);
            
            if (entity == null)
            {
                throw new EntityNotFoundException(typeof(TEntity), id);
            }

            return entity;
        }

        /// <summary>
        /// Gets all instances of type.
        /// </summary>
        /// <returns>A list of all instances of type.</returns>
        public IEnumerable<TEntity> GetAll()
        {
            return this.Context.Set<TEntity>().ToList();
        }

        /// <summary>
        /// Finds an entity by a predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A list of matching entities.</returns>
        public IEnumerable<TEntity> Find(Expression<System.Func<TEntity, bool>> predicate)
        {
            // Returns an IQueryable that is not materialized. The query runs when it is
            // enumerated, against the context as it is at that point.
            return this.Context.Set<TEntity>().Where(predicate);
        }
        
        /// <summary>
        /// Gets a single element by a predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A single entity.</returns>
        public TEntity Single(Expression<System.Func<TEntity, bool>> predicate)
        {
            // SingleOrDefault throws InvalidOperationException when more than one entity matches.
            // No match becomes EntityNotFoundException.
            var entity = this.Context.Set<TEntity>().SingleOrDefault(predicate);
            
            if (entity == null)
            {
                throw new EntityNotFoundException(typeof(TEntity));
            }

            return entity;
        }

        /// <summary>
        /// Adds the specified entity to database.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void Add(TEntity entity)
        {
            // Add only marks the entity for insertion. Nothing is written until SaveChanges runs,
            // at the end of the request in ContextSaver.
            this.Context.Set<TEntity>().Add(entity);
        }

        /// <summary>
        /// Adds the specified entities to database.
        /// </summary>
        /// <param name="entities">The entities.</param>
        public void AddRange(IEnumerable<TEntity> entities)
        {
            this.Context.Set<TEntity>().AddRange(entities);
        }

        /// <summary>
        /// Removes the specified entity from database.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void Remove(TEntity entity)
        {
            this.Context.Set<TEntity>().Remove(entity);
        }

        /// <summary>
        /// Removes the specified entities from database.
        /// </summary>
        /// <param name="entities">The entities.</param>
        public void RemoveRange(IEnumerable<TEntity> entities)
        {
            this.Context.Set<TEntity>().RemoveRange(entities);
        }
 
    }
}
