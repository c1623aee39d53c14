CREATE DATABASE IF NOT EXISTS zenraria;
USE zenraria;
CREATE TABLE IF NOT EXISTS productlevel (ProductLevelID INT PRIMARY KEY, ProductLevelName VARCHAR(100));
CREATE TABLE IF NOT EXISTS welcomeimage (WelcomeImageID INT AUTO_INCREMENT PRIMARY KEY, ProductLevelID INT, ImageFileName VARCHAR(255));
GRANT ALL ON zenraria.* TO zenraria@localhost IDENTIFIED BY 'zenraria';
