/*
 * Base for obstacle components that declare which data interfaces they read and then receive one
 * shared data object. The first GetDependencies call creates the dependency list and lets the
 * subclass fill it through RegisterDataDependencies and RegisterDependency. SetData later supplies
 * the data object. After that isInitialized is true and GetDependencyData casts the object to the
 * requested interface. Reset forwards to the subclass's OnReset.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class ObstacleBehaviour : MonoBehaviour
{
    public bool isInitialized
    {
        get
        {
            // Becomes true as soon as SetData receives a non-null object.
            return data != null;
        }
    }

    protected ObstacleBehaviourData data = null;
    List<Dependency> dependencies = null;

    void OnDestroy()
    {
        if (dependencies != null)
        {
            dependencies.Clear();
            dependencies.TrimExcess();
        }
    }

    protected abstract void RegisterDataDependencies();
    public IEnumerable<Dependency> GetDependencies()
    {
        if (dependencies == null)
        {
            // The list must exist before RegisterDataDependencies runs, because RegisterDependency
            // throws while it is null.
            dependencies = new List<Dependency>(1);
            RegisterDataDependencies();
        }

        return dependencies;
    }
    protected void RegisterDependency<T>(object defaultValue = null) where T : class
    {
        Validate<T>();
        if (dependencies == null)
            throw new InvalidOperationException("You can only register a dependency during the 'RegisterDataDependencies' methode.");

        //check if not already registered
        foreach (Dependency d in dependencies)
        {
            if (d.type == typeof(T))
                throw new ArgumentException("Dependency allready registered", typeof(T).Name);
        }
        dependencies.Add(new Dependency(typeof(T), defaultValue));
    }

    public void SetData(ObstacleBehaviourData data)
    {
        this.data = data;
    }

    protected abstract void OnReset();
    public void Reset()
    {
        OnReset();
    }

    protected T GetDependencyData<T>() where T : class
    {
        Validate<T>();
        if (data == null)
            throw new InvalidOperationException("Data hasn't been initialized yet, please wait for 'ObstacleBehaviour' to initialize");
            
        // Validate has already checked that ObstacleBehaviourData implements T, so the cast of a
        // non-null data object yields a non-null result.
        return data as T;
    }

    void Validate<T>()
    {
        // Rejects class types and any interface that ObstacleBehaviourData does not implement, so
        // every lookup is a valid cast of the shared data object.
        if (typeof(T).IsInterface == false || typeof(T).IsAssignableFrom(typeof(ObstacleBehaviourData)) == false)
            throw new ArgumentException("Generic type needs to be a interface that 'ObstacleBehaviourData' implements");
    }

    public struct Dependency
    {
        public Type type;
        public object defaultValue;

        public Dependency(Type t, object o)
        {
            type = t;
            defaultValue = o;
        }

        public bool hasValue
        {
            get
            {
                // Only null counts as missing: a boxed false or 0 passed as the default still
                // gives true.
                return defaultValue != null;
            }
        }
    }
}
