-- The ticker database that dummyReader writes, in its plainest working form. Loaded by
-- services.sh into the schema superticker; every statement may run again.

CREATE TABLE IF NOT EXISTS story_topic (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(255) NOT NULL,
    broadcastName VARCHAR(255) NOT NULL,
    hubID INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS story (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    storyText TEXT NOT NULL,
    topicID INT NOT NULL,
    output TINYINT NOT NULL,
    sourceID INT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- The dashboards; the Dashboard list on the Setup page shows Global, then these.
CREATE TABLE IF NOT EXISTS sr_users_hub (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    hub_name VARCHAR(255) NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO sr_users_hub (ID, hub_name) VALUES (1, 'Newsroom'), (2, 'Sports Desk');

-- Written by MineRia.AgentStatus: one row per module and machine.
CREATE TABLE IF NOT EXISTS agent_status (
    module VARCHAR(64) NOT NULL,
    machine VARCHAR(64) NOT NULL,
    ok TINYINT NOT NULL,
    message VARCHAR(255) NOT NULL,
    intervalMinutes INT NOT NULL,
    updated DATETIME NOT NULL,
    PRIMARY KEY (module, machine)
) DEFAULT CHARSET=utf8mb4;

-- Written by MineRia.SourceTracking: the sources that stories come from.
CREATE TABLE IF NOT EXISTS source (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(255) NOT NULL,
    displayName VARCHAR(255) NOT NULL,
    type VARCHAR(32) NOT NULL,
    url VARCHAR(255) NOT NULL
) DEFAULT CHARSET=utf8mb4;
