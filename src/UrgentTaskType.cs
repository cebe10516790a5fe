// The kinds of urgent task a level can set ("<UrgentTaskType>:<count>" in LevelInfoTemplate.UrgentTask).
public enum UrgentTaskType
{
    hitObstacle,
    killAI
}
