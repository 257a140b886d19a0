using QuaviNia.XTime.AIStudy.Enum;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test;

public class Tests : Entity<Guid>
{
    public string Name { get; set; } = "";
    public Guid CategoryId { get; set; }
    public Guid? ChannelId { get; set; }
}

public class Questions : Entity<Guid>
{
    public string Content { get; set; } = "";
    public string Answer { get; set; } = "";
    public int Score { get; set; }
}

public class TestItems : Entity<Guid>
{
    public Guid TestId { get; set; }
    public Guid QuestionId { get; set; }
    public int Sort { get; set; }
}

public class TestShows : Entity<Guid>
{
    public Guid TestId { get; set; }
    public string Title { get; set; } = "";
    public int Sort { get; set; }
}

public class CategoryLevels : Entity<Guid>
{
    public Guid CategoryId { get; set; }
    public string Name { get; set; } = "";
    public int Level { get; set; }
}

public class EvaluateTests : Entity<Guid>
{
    public Guid CategoryLevelId { get; set; }
    public Guid TestId { get; set; }
}

public class UserTests : Entity<Guid>
{
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public UserTestType Type { get; set; }
    public DateTime CreationTime { get; set; } = DateTime.Now;
}

public class TestResult : Entity<Guid>
{
    public Guid UserTestId { get; set; }
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public Guid CategoryId { get; set; }
    public int Score { get; set; }
    public int CorrectCount { get; set; }
    public int QuestionCount { get; set; }
    public DateTime CreationTime { get; set; } = DateTime.Now;
}
