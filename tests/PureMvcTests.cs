/*
 * Checks that notifications sent through the shared facade run their registered commands. Each run
 * is recorded in the static list ran, which both tests clear first because the list is shared.
 */
using System.Collections.Generic;
using System.Linq;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Xunit;

public class PureMvcTests
{
    static readonly List<object> ran = new List<object>();

    class Record : SimpleCommand
    {
        /// <summary>
        /// Joins name, body and type into one string, so body 7 and type "type" give "record7type".
        /// </summary>
        public override void Execute(INotification n) { ran.Add(n.Name + n.Body + n.Type); }
    }

    class Step : SimpleCommand
    {
        public override void Execute(INotification n) { ran.Add(this); }
    }

    class Other : Step { }

    class Steps : MacroCommand
    {
        protected override void InitializeMacroCommand()
        {
            AddSubCommand(typeof(Step));
            AddSubCommand(typeof(Other));
            // Step is added twice so the test can check that each entry gets its own instance.
            AddSubCommand(typeof(Step));
        }
    }

    [Fact]
    public void ANotificationRunsItsCommand()
    {
        ran.Clear();
        Facade.Instance.RegisterCommand("record", typeof(Record));
        new SimpleCommand().SendNotification("record", 7, "type");
        Assert.Equal("record7type", Assert.Single(ran));
    }

    [Fact]
    public void AMacroRunsItsStepsInOrderUntilReset()
    {
        ran.Clear();
        Facade.Instance.RegisterCommand("steps", typeof(Steps));
        new SimpleCommand().SendNotification("steps");
        Assert.Equal(new[] { typeof(Step), typeof(Other), typeof(Step) }, ran.Select(s => s.GetType()));
        // The first and third entries must be distinct objects, so sub-commands are not shared
        // between entries.
        Assert.NotSame(ran[0], ran[2]);
        AppFacade.reset();
        new SimpleCommand().SendNotification("steps");
        // After the reset the same notification adds nothing, so the count stays at three from the
        // first send.
        Assert.Equal(3, ran.Count);
    }
}
