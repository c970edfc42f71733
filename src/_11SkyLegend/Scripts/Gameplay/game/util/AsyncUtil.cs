/*
 * Runs delayed, next-frame and repeating callbacks as coroutines on the AsyncMonoBehaviourStub
 * singleton, so code without its own MonoBehaviour can schedule work. Public methods return the
 * Coroutine, or add it to a caller's list, so StopCoroutine can cancel it later. Every coroutine
 * lives on the stub and shares its lifetime. Repeating tasks wait firstTime, then on each tick
 * pass the task to Asyn, so it actually runs one frame after the tick.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.util
{
    public class AsyncUtil
    {
        /// <summary>
        /// Inside AsyncUtil this nested delegate shadows System.Threading.Tasks.Task, so every Task
        /// here means a parameterless callback.
        /// </summary>
        public delegate void Task();
        public delegate void TaskParamOne(string paramOne);
        public delegate void TaskParamOneWithBool(bool paramOne);      
        public delegate void TaskParamV2Pair(V2Pair v2Pair);

        
        /// <summary>
        /// Read on every call, so work always goes to the current singleton instance.
        /// </summary>
        private static AsyncMonoBehaviourStub asyncStub
        {
            get
            {
                return AsyncMonoBehaviourStub.Instance;
            }
        }

        /// <summary>
        /// Runs task once after time seconds; pass the returned Coroutine to StopCoroutine to
        /// cancel it first.
        /// </summary>
        public static Coroutine Delay(float time, Task task)
        {
            return asyncStub.StartCoroutine(GetDelayTask(time, task));
        }

       

        /// <summary>
        /// Same as Delay, but passes _bool to the task and logs the task's method and target after
        /// it runs.
        /// </summary>
        public static Coroutine Delay(float time,TaskParamOneWithBool task,bool _bool)
        {
           return asyncStub.StartCoroutine(GetDelayTask(time, task, _bool));
        }


        /// <summary>
        /// log time 
        /// </summary>
        /// <param name="time"></param>
        /// <param name="task"></param>
        public static Coroutine ScheduleDo(float firstTime,float time, Task task)
        {
            return asyncStub.StartCoroutine(RateTask(firstTime, time, task));
        }

        /// <summary>
        /// log time 
        /// </summary>
        /// <param name="time"></param>
        /// <param name="task"></param>
        public static void ScheduleDoWithRef(float firstTime, float time, Task task,List<Coroutine> set)
        {
            // Only the outer repeating coroutine goes into set; the per-tick Asyn coroutines do
            // not, so stopping the listed one halts later ticks but not a task already queued for
            // the next frame.
            var coroutine = asyncStub.StartCoroutine(RateTask(firstTime, time, task));
            set.Add(coroutine);
        }

        private static IEnumerator RateTaskWithRef(float firstTime, float time, Task task, List<Coroutine> set)
        {
            yield return new WaitForSeconds(firstTime);
            while (true)
            {
                var coroutine = Asyn(task);
                set.Add(coroutine);
                yield return new WaitForSeconds(time);
            }
        }


        /// <summary>
        /// For example, firstTime 1 and time 0.5 run the task near 1 s, 1.5 s, 2 s and on, each one
        /// frame after its tick. The loop never ends by itself; StopCoroutine, or deactivating or
        /// destroying the stub's GameObject, ends it.
        /// </summary>
        private static IEnumerator RateTask(float firstTime,float time, Task task) 
        {
            yield return new WaitForSeconds(firstTime);
            while (true)
            {
                Asyn(task);
                yield return new WaitForSeconds(time);
            }
        }


        private static IEnumerator GetDelayTask(float time, Task task) 
        {
            yield return new WaitForSeconds(time);
            task();
        }

        private static IEnumerator GetDelayTask(float time, TaskParamOneWithBool task,bool _bool)
        {
            yield return new WaitForSeconds(time);
            task(_bool);
            Debug.Log("do task" + task.Method.ToString() + "--"+ task.Target);
        }




        /// <summary>
        /// Runs task on the next frame rather than at once, letting the current frame finish first.
        /// </summary>
        public static Coroutine Asyn(Task task)
        {
            return asyncStub.StartCoroutine(GetAsyncTask(task));
        }

        private static IEnumerator GetAsyncTask(Task task)
        {
            yield return null;
            task();
        }


        public static Coroutine Asyn(TaskParamOne task,string p1)
        {
            return asyncStub.StartCoroutine(GetAsyncTask(task,p1));
        }

        public static Coroutine Asyn(TaskParamV2Pair task, V2Pair v2Pair,float delay)
        {
            return asyncStub.StartCoroutine(GetAsyncTask(task, v2Pair, delay));
        }

        private static IEnumerator GetAsyncTask(TaskParamOne task,string p1)
        {
            yield return null;
            task(p1);
        }

        /// <summary>
        /// Despite the Asyn name, this path waits delay seconds instead of one frame.
        /// </summary>
        private static IEnumerator GetAsyncTask(TaskParamV2Pair task, V2Pair v2Pair, float delay)
        {
            yield return new WaitForSeconds(delay);
            task(v2Pair);
        }

        /// <summary>
        /// Stops only coroutines started on the stub, which is where every method here starts them.
        /// </summary>
        public static void StopCoroutine(Coroutine coroutine)
        {
            asyncStub.StopCoroutine(coroutine);
        }

    }

    public class AsyncMonoBehaviourStub : MonoSingletion<AsyncMonoBehaviourStub>
    {

    }
}
