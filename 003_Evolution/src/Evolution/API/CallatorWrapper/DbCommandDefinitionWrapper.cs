/*
 * Wraps a provider's command definition so that every command it creates goes through a
 * caller-supplied function. That function receives the command made by the wrapped definition
 * along with this wrapper, and what it returns is what callers get. The command tree is stored
 * alongside so the function can read it through CommandTree.
 */
using System;

namespace Evolution.API.CallatorWrapper
{
    public class DbCommandDefinitionWrapper : System.Data.Common.DbCommandDefinition
    {
        System.Data.Common.DbCommandDefinition wrappedCommandDefinition;
        System.Data.Common.CommandTrees.DbCommandTree commandTree;

        /// <summary>
        /// The first argument is the freshly created inner command and the second is this wrapper.
        /// The returned command is what CreateCommand hands back, whether that is the same object
        /// or a different one.
        /// </summary>
        Func<System.Data.Common.DbCommand, DbCommandDefinitionWrapper, System.Data.Common.DbCommand> commandCreator;

        public DbCommandDefinitionWrapper(System.Data.Common.DbCommandDefinition wrappedCommandDefinition, System.Data.Common.CommandTrees.DbCommandTree commandTree, Func<System.Data.Common.DbCommand, DbCommandDefinitionWrapper, System.Data.Common.DbCommand> commandCreator)
        {
            this.wrappedCommandDefinition = wrappedCommandDefinition;
            this.commandTree = commandTree;
            this.commandCreator = commandCreator;
        }

        public System.Data.Common.CommandTrees.DbCommandTree CommandTree
        {
            get
            {
                return commandTree;
            }
        }

        protected System.Data.Common.DbCommandDefinition WrappedCommandDefinition
        {
            get
            {
                return wrappedCommandDefinition;
            }
        }

        public override System.Data.Common.DbCommand CreateCommand()
        {
            // Each call asks the wrapped definition for a new command, so the creator never sees a
            // command twice. The constructor does no null checks, so a null definition or creator
            // fails here rather than at construction.
            return commandCreator(wrappedCommandDefinition.CreateCommand(), this);
        }
    }
    


}
