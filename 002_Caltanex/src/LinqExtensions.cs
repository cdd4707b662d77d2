/*
 * Extension methods for sequences and ObjectContext: finding an element's position, marking query
 * or list elements for deletion, running an action over a sequence, typing helpers that infer T
 * from a sample value, filtering to distinct keys, and checking whether a type's class chain
 * contains a generic type definition.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;

namespace Caltanex
{
    public static class LinqExtensions
    {
        public static int IndexOf<T>(this IEnumerable<T> source,  T Value)
        {
            // Pairs each item with its position and returns the first match; when nothing matches,
            // First throws InvalidOperationException.
            return source.Select((item, index) => new { item, index })
                .Where(item => item.item.Equals(Value)).First().index;
        }

        public static void DeleteObjects<T>(this IQueryable<T> query, ObjectContext context)
        {

            // The query is run through a non-generic enumerator, and each returned row is marked
            // deleted in the context.
            System.Collections.IEnumerator e = query.GetEnumerator();
            while(e.MoveNext())
            {
                T item = (T)e.Current;
                context.DeleteObject(item);
            }
        }

        public static void DeleteObjects<T>(this IEnumerable<T> query, ObjectContext context)
        {
            // ToList reads the whole source first, so deleting never runs while the source is
            // still being enumerated.
            List<T> Items = query.ToList();
            while (Items.Any())
            {
                T item = Items.First();
                context.DeleteObject(item);
                Items.Remove(item);
            }
        }

        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> act)
        {
            foreach (T value in source) act(value);
            // The same source is returned, so a lazy source is enumerated again by whoever
            // consumes the result.
            return source;
        }

        /// <summary>
        /// Casts the object to the type of the provided value
        /// EX: query.Select(x => ((MyType)x)) can be replaced by : query.Select(x => x.Cast(new MyType()))
        /// </summary>
        public static T Cast<T>(this object obj, T type)
        {
            return (T)obj;
        }

        /// <summary>
        /// EX : var MyList = new { Id = 0, Value = "" }.ListOfType()
        /// </summary>
        public static List<T> ListOfType<T>(this T Type)
        {
            return new List<T>();
        }


        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            return DistinctBy(source, keySelector, null);
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
        {
            // These checks sit outside the iterator so bad arguments throw at call time rather
            // than on first enumeration.
            if (source == null) throw new ArgumentNullException("source");
            if (keySelector == null) throw new ArgumentNullException("keySelector");
            return DistinctByImpl(source, keySelector, comparer);
        }

        private static IEnumerable<TSource> DistinctByImpl<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
        {
            // A null comparer makes HashSet use the default comparer; for keys 1, 2, 1 only the
            // first two elements are yielded.
            HashSet<TKey> knownKeys = new HashSet<TKey>(comparer);
            foreach (TSource element in source)
                if (knownKeys.Add(keySelector(element))) yield return element;
        }

        /// <summary>
        /// IsTypeDerivedFromGenericType(aList.GetType(), typeof(List<>))
        /// </summary>
        public static bool IsTypeDerivedFromGenericType(this Type typeToCheck, Type genericType)
        {
            // Walks up the BaseType chain until object or null; for List<int> against List<> the
            // first step matches, and interfaces are never checked.
            if (typeToCheck == typeof(object)) return false;
            else if (typeToCheck == null) return false;
            else return typeToCheck.IsGenericType && typeToCheck.GetGenericTypeDefinition() == genericType || IsTypeDerivedFromGenericType(typeToCheck.BaseType, genericType);
        }
    }
}
