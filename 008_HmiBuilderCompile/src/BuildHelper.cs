/*
 * Runs the project's sub-builders in parallel on thread-pool tasks and gathers each builder's
 * SubFileSizeMessage into one concurrent bag. CallSubBuilder makes a fresh instance and calls
 * StartBuilder. StartBuilder starts dedicated tasks for the sound, recipe, macro/function-key,
 * font, PFW and video builders. RunOtherBuilders then starts one task for each remaining builder
 * and adds it to the same list. The caller must wait on every returned task before reading the
 * bag, because the tasks write to it while they run. The bag is the only state the tasks share,
 * and its results come back in no fixed order.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Hmi.Builder.Compile.Interface;
using Hmi.Builder.Compile.SubBuilder;
using Hmi.Core.Comm;
using Hmi.Project.Modules;

namespace Hmi.Builder.Compile
{
    public class BuildHelper
    {
        /// <summary>
        /// Each instance gets its own builder list from BuilderManager. Every Run method looks up
        /// its builder in this list by BuilderName.
        /// </summary>
        private List<ISubBuilder> SubBuilders = BuilderManager.CreateSubBuilders();
        /// <summary>
        /// A ConcurrentBag is used because several tasks add to it at once. It keeps no insertion
        /// order.
        /// </summary>
        private ConcurrentBag<SubFileSizeMessage> SubFileSizes = new ConcurrentBag<SubFileSizeMessage>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BuildHelper CreateNew()
        {
            return new BuildHelper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConcurrentBag<SubFileSizeMessage> CallSubBuilder(PathSearchHandling path)
        {
            // A new helper per call starts with an empty bag, so messages from earlier builds are
            // not mixed in.
            BuildHelper helper = CreateNew();
            List<Task> tasks = helper.StartBuilder(path);
            // This blocks until every task has ended. If any task faulted, WaitAll throws an
            // AggregateException instead of returning the bag.
            Task.WaitAll(tasks.ToArray());
            return helper.GetSubFileSizes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildHelper()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentBag<SubFileSizeMessage> GetSubFileSizes()
        {
            return SubFileSizes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<Task> StartBuilder(PathSearchHandling path)
        {
            //load sound and recipe tasks first since it can cost more time
            Task soundTask = RunSoundBuilderAsync(path);
            // Each Run method returns a task that is already running, so all these builders work
            // at the same time.
            Task recipeTask = RunRecipeBuilderAsync(path);
            Task macroTask = RunMacrosBuilderAsync(path);
            Task fontTask = RunFontBuilderAsync(path);
            Task pfwTask = RunPFWBuilderAsync(path);
            Task videoTask = RunVideoBuilderAsync(path);

            // The list order differs from the start order. It only affects how the tasks are
            // awaited, not when they run.
            List<Task> tasks = new List<Task>() { pfwTask, fontTask, videoTask, macroTask, recipeTask, soundTask };
            return RunOtherBuilders(path, tasks);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<Task> StartBuilderWithoutSound(PathSearchHandling path)
        {
            // The sound builder is not run at all on this path, because RunOtherBuilders also
            // skips it.
            Task recipeTask = RunRecipeBuilderAsync(path);
            Task macroTask = RunMacrosBuilderAsync(path);
            Task fontTask = RunFontBuilderAsync(path);
            Task pfwTask = RunPFWBuilderAsync(path);
            Task videoTask = RunVideoBuilderAsync(path);

            List<Task> tasks = new List<Task>() { pfwTask, fontTask, videoTask, macroTask, recipeTask };
            return RunOtherBuilders(path, tasks);
        }


        /// <summary>
        /// 开启Macro编译线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task RunMacrosBuilderAsync(PathSearchHandling path)
        {
            var functionkeyBuilder = SubBuilders.Find(x => x.BuilderName == BuilderManager.FunctionKeyBuilderName);
            var macroBuilder = SubBuilders.Find(x => x.BuilderName == BuilderManager.MacroBuilderName);

            // The macro builder and the function-key builder share one task, so they run one after
            // the other in that order rather than in parallel.
            return Task.Run(() =>
              {
                  SubFileSizes.Add(macroBuilder.DoIt(path));
                  SubFileSizes.Add(functionkeyBuilder.DoIt(path));
              });
        }

        /// <summary>
        /// run Font compile
        /// </summary>
        /// <param name="path">project path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task RunFontBuilderAsync(PathSearchHandling path)
        {
            var fontbuilder = SubBuilders.Find(x => x.BuilderName == BuilderManager.FontBuilderName);
            return Task.Run(() =>
            {
                var msg = fontbuilder?.DoIt(path);
                // The font message is tagged as FontBuilder before it is stored. The other
                // dedicated builders add their messages unchanged.
                msg.SubBuilderType = SubBuilderTypeEnum.FontBuilder;
                SubFileSizes.Add(msg);
            });
        }

        /// <summary>
        /// run PFW compile
        /// </summary>
        /// <param name="path">project path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task RunPFWBuilderAsync(PathSearchHandling path)
        {
            // The PFW, sound and video builders are found by literal names, not by BuilderManager
            // constants.
            var pfwbuilder = SubBuilders.Find(x => x.BuilderName == "PFWBuilder");
            return Task.Run(() =>
            {
                var msg = pfwbuilder?.DoIt(path);
                SubFileSizes.Add(msg);
            });
        }

        /// <summary>
        /// run sound compile
        /// </summary>
        /// <param name="path">project path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task RunSoundBuilderAsync(PathSearchHandling path)
        {

            var soundbuilder = SubBuilders.Find(x => x.BuilderName == "SoundBuilder");
            return Task.Run(() =>
            {
                SubFileSizes.Add(soundbuilder.DoIt(path));
            });
        }

        /// <summary>
        /// run video compile
        /// </summary>
        /// <param name="path">project path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task RunVideoBuilderAsync(PathSearchHandling path)
        {

            var videoBuilder = SubBuilders.Find(x => x.BuilderName == "VideoBuilder");
            return Task.Run(() =>
            {
                var msg = videoBuilder.DoIt(path);
                SubFileSizes.Add(msg);
            });
        }

        /// <summary>
        /// run recipe compile
        /// </summary>
        /// <param name="path">project path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task RunRecipeBuilderAsync(PathSearchHandling path)
        {
            var recipeBuilder = SubBuilders.Find(x => x.BuilderName == BuilderManager.RecipeBuilderName);
            return Task.Run(() =>
            {
                var msg = recipeBuilder?.DoIt(path);
                SubFileSizes.Add(msg);
            });
        }

        /// <summary>
        /// run other loaded SubBuilders
        /// </summary>
        /// <param name="path">project path</param>
        /// <param name="tasks">tasks already run</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Task> RunOtherBuilders(PathSearchHandling path, List<Task> tasks)
        {
            // futher extensions
            foreach (var item in SubBuilders)
            {

                // These builders already have dedicated tasks. Sound, Font and Recipe are matched
                // by exact type, so their subclasses would still run here. PFW and Video are
                // matched with IsInstanceOfType, so their subclasses are skipped too.
                if (item.GetType() == typeof(SoundBuilder) || typeof(PFWBuilder).IsInstanceOfType(item) || item.GetType() == typeof(FontBuilder) || typeof(VideoBuilder).IsInstanceOfType(item) || item.GetType() == typeof(RecipeBuilder))
                    continue;
                // The macro and function-key builders are excluded by name, because
                // RunMacrosBuilderAsync already runs them.
                if (item.BuilderName == BuilderManager.MacroBuilderName || item.BuilderName == BuilderManager.FunctionKeyBuilderName)
                    continue;

                // Since C# 5 each foreach iteration has its own item variable, so every task
                // builds with its own sub-builder.
                var task = Task.Run(() =>
                {
                    var msg = item.DoIt(path);
                    SubFileSizes.Add(msg);
                });
                // The task is appended to the caller's list, so the returned list holds both the
                // dedicated tasks and these extension tasks.
                tasks.Add(task);
            }

            return tasks;
        }
    }
}
