/*
 * Provides static create, read, update and delete helpers over the entity model, each working on
 * entities passed as the base EntityObject type together with an entity set name or an EntityKey.
 * Every helper opens its own CalsatixEntities context for one call, so no tracked state is shared
 * between calls. The update helpers load the stored entity by key before copying new values onto
 * it, and the bulk helpers queue all their changes and commit them with a single SaveChanges.
 * Failures are written to debug output and then thrown again to the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using CalsaTix.BIZ.Entity;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace CalsaTix.BIZ.Component
{
    public class DAL
    {
        #region Data access helper methods
        /// <summary>
        /// Adds EObj to the entity set named EName and saves it at once; the same instance that was
        /// passed in is returned.
        /// </summary>
        public static EntityObject Insert(EntityObject EObj, string EName)
        {
            try
            {
                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    EContext.AddObject(EName, EObj);
                    EContext.SaveChanges();
                }
                return EObj;
            }
            catch (Exception ex)
            {
                // Logs only the message before rethrowing, so callers still see the exception.
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Queues every entity in the list and commits them all with one SaveChanges; it returns
        /// true on success, while any failure surfaces as an exception.
        /// </summary>
        public static Boolean InsertBulk(List<EntityObject> EObj, string EName)
        {
            try
            {
                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    foreach (EntityObject eb in EObj)
                    {
                        EContext.AddObject(EName, eb);
                    }
                    EContext.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Builds the key from EObj's key values, loads the stored entity into the context, then
        /// copies EObj's values onto it; the stored entity must be loaded first because
        /// ApplyCurrentValues works on an entity the context is already tracking.
        /// </summary>
        public static EntityObject Update(EntityObject EObj, string EName)
        {
            EntityKey EKey = null;
            object originalItem = null;

            try
            {

                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    EKey = EContext.CreateEntityKey(EName, EObj);
                    if (EContext.TryGetObjectByKey(EKey, out originalItem))
                    {
                        // Only properties whose values differ are marked modified; if no row has
                        // the key, nothing is applied and the save changes nothing.
                        EContext.ApplyCurrentValues(EKey.EntitySetName, EObj);
                    }
                    EContext.SaveChanges();
                    return EObj;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Same load-then-apply steps as Update for each entity, with one SaveChanges at the end;
        /// entities whose key is not found are skipped silently and the result is still true.
        /// </summary>
        public static Boolean UpdateBulk(List<EntityObject> EObj, string EName)
        {
            EntityKey EKey = null;
            object originalItem = null;

            try
            {
                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    foreach (EntityObject eb in EObj)
                    {
                        EKey = null;
                        originalItem = null;
                        EKey = EContext.CreateEntityKey(EName, eb);
                        if (EContext.TryGetObjectByKey(EKey, out originalItem))
                        {
                            EContext.ApplyCurrentValues(EKey.EntitySetName, eb);
                        }
                    }
                    EContext.SaveChanges();
                }
                return true;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Stops and returns false at the first key that is not found, before SaveChanges, so
        /// deletions queued earlier in the loop are dropped along with the context; an empty list
        /// saves nothing and returns true.
        /// </summary>
        public static Boolean DeleteList(List<EntityKey> EObjs)
        {
            object EObj = null;
            try
            {

                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    foreach (EntityKey ek in EObjs)
                    {
                        EObj = null;
                        if (EContext.TryGetObjectByKey(ek, out EObj))
                        {
                            EObj = EContext.GetObjectByKey(ek);
                            EContext.DeleteObject(EObj);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    EContext.SaveChanges();
                    return true;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns false without saving when no entity has the key.
        /// </summary>
        public static bool Delete(EntityKey key,string EName)
        {
            object EObj = null;
            try
            {
                using (CalsatixEntities EContext = new CalsatixEntities())
                {
                    if (EContext.TryGetObjectByKey(key, out EObj))
                    {
                        EObj = EContext.GetObjectByKey(key);
                        EContext.DeleteObject(EObj);
                        EContext.SaveChanges();
                        return true;
                    }
                }

                return false;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when no entity has the key; this context is not disposed here, so the
        /// returned entity stays attached to it.
        /// </summary>
        public static EntityObject SelectByID(EntityKey EKey, string EName)
        {
            object EObj = null;
            try
            {
                CalsatixEntities EContext = new CalsatixEntities();
                bool t = EContext.TryGetObjectByKey(EKey, out EObj);
                EntityObject ee  = t ? (EntityObject)EContext.GetObjectByKey(EKey): null;
                return ee;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw ex;

            }
        }
        #endregion
    }
}
